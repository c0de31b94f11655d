/*
 * Deserializes binary responses into responseTypeClass with MSlotsProtoSerializer, accepting
 * either a Stream or a byte array as input. Null input is logged and leaves parsedData as it was.
 */
namespace Slingshot.Rest
{
	using System;

	using Slingshot.Core;
	using ProtoBuf;
	using System.IO;

	public class ProtobufResponseParser  : BaseResponseParser
	{
		public ProtobufResponseParser()
		{
		}
		
		override public void parse()
		{
			System.IO.MemoryStream stream;
			
			try
			{
				MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
				if( this._inputData is System.IO.Stream)
				{
					this._parsedData = serializer.Deserialize(this._inputData as System.IO.Stream, null, this._responseTypeClass );
				}
				else if( this._inputData != null )
				{	
					// Input that is neither a Stream nor a byte[] makes this cast null, and the
					// Length access below then throws.
					byte[] inputArray = this._inputData as byte[];
					stream = new System.IO.MemoryStream();
					stream.Write(inputArray, 0, inputArray.Length);
					// Writing leaves the position at the end, so it is reset to 0 before the
					// serializer reads from the start.
					stream.Position = 0;
					this._parsedData = serializer.Deserialize(stream, null, this._responseTypeClass );
				}
				else
				{
					Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Core, "Input data for response is null.");
				}
			}
			catch (Exception ex)
			{	
				throw ex;
			}
		}

		override public URLDataFormat loaderDataFormat
		{
			get
			{
				return URLDataFormat.BINARY;
			}
		}
	}
}
