/*
 * Holds six floats a, b, c, d, tx and ty, with a and d set to 1 by the parameterless constructor,
 * and can build a new instance from the attributes of an XML document's root element.
 */
namespace Slingshot.Core
{
    public class Matrix
    {
        //---------------------------------------------------------------
        // public properties
        //---------------------------------------------------------------
        public float a;
        public float b;
        public float c;
        public float d;
        public float tx;
        public float ty;

        //---------------------------------------------------------------
        // constructors
        //---------------------------------------------------------------
        public Matrix()
        {
            a = 1;
            d = 1;
        }

        /// <summary>
        /// Unless given, tx and ty default to 1 here, whereas the parameterless constructor leaves
        /// them at 0.
        /// </summary>
        public Matrix( float _a, float _b, float _c, float _d, float _tx = 1, float _ty = 1 )
        {
            a = _a;
            b = _b;
            c = _c;
            d = _d;
            tx = _tx;
            ty = _ty;
        }

		/// <summary>
		/// Ignores the instance it is called on and returns a fresh Matrix. Each attribute is
		/// parsed with the invariant culture; TryParse writes 0 on failure, so an unparsable a or d
		/// ends up 0 rather than 1. A missing attribute makes the indexer return null and the Value
		/// read throw.
		/// </summary>
		public Matrix ParseFromXML(System.Xml.XmlDocument xml) {
			Matrix mat = new Matrix();
			float.TryParse (xml.DocumentElement.Attributes["a"].Value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mat.a);
			float.TryParse (xml.DocumentElement.Attributes["b"].Value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mat.b);
			float.TryParse (xml.DocumentElement.Attributes["c"].Value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mat.c);
			float.TryParse (xml.DocumentElement.Attributes["d"].Value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mat.d);
			float.TryParse (xml.DocumentElement.Attributes["tx"].Value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mat.tx);
			float.TryParse (xml.DocumentElement.Attributes["ty"].Value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mat.ty);
			return mat;
		}
    }
}
