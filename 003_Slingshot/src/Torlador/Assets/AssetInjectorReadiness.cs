using System.Reflection;
using Slingshot.Assets;

namespace Torlador.Assets {
    public partial class AssetInjector {

        /// <summary>
        /// True when every member the target's [Asset] metadata names holds an instance. Optional members may stay
        /// empty, and manual ones are set by the view's own code later, so neither is checked.
        /// </summary>
        protected bool isReady() {
            for (int i = 0; i < _metadata.size; i++) {
                AssetMetadata metadatum = _metadata[i];
                if (metadatum.hasKey(AssetMetadataKeys.OPTIONAL) || metadatum.hasKey(AssetMetadataKeys.MANUAL)) {
                    continue;
                }
                MemberInfo[] members = _target.GetType().GetMember(metadatum.name);
                if (members.Length == 0) {
                    return false;
                }
                PropertyInfo property = members[0] as PropertyInfo;
                object value = property != null ? property.GetValue(_target, null) : (members[0] as FieldInfo).GetValue(_target);
                if (value == null) {
                    return false;
                }
            }
            return true;
        }
    }
}
