/*
 * Converts protobuf messages to and from byte arrays with MSlotsProtoSerializer and stores them in
 * files through FileUtils. Reading returns null for a missing file or when deserializing throws;
 * that failure is logged. Equality compares serialized bytes.
 */
namespace Slingshot.Game
{
	using System.IO;
	using ProtoBuf.Meta;
	using System;
	using Lanmefen.Logging;
	
	public class ProtobufMessageUtils
	{
		public ProtobufMessageUtils ()
		{
		}
		
		public static object readFromByteArray(byte[] byteArray, Type messageClass)
		{
			try
			{
				// A new serializer is made on each call, and messageClass tells it which type to
				// build. A null array throws inside the try, which also ends in null.
				MSlotsProtoSerializer protobufSerializer = new MSlotsProtoSerializer();
				MemoryStream ms = new MemoryStream(byteArray);
				ms.Position = 0;

				return protobufSerializer.Deserialize(ms, null, messageClass);
			}
			catch( Exception )
			{
				Logger.LogError(LogGroups.Gameplay, "Unable to deserialize");
			}
			
			return null;
		}
		
		public static object readFromFile(string fileName, string location, Type messageClass)
		{
			byte[] fileData = FileUtils.readByteArrayFromFile(fileName, location);
			if(fileData == null)
			{
				return null;
			}
			
			object msg = readFromByteArray(fileData, messageClass);
			fileData = null;
			
			return msg;
		}
		
		public static void writeToFile(string fileName, string location, object message)
		{
			// A null message writes nothing, so any existing file keeps its old contents.
			if(message != null)
			{
				byte[] byteArray = objectToByteArray(message);
				FileUtils.writeByteArrayToFile(fileName, location, byteArray);
			}
		}

		public static bool isProtoEqual(object obj1, object obj2)
		{
			// Two messages count as equal when they serialize to the same bytes. Comparing their
			// Base64 strings amounts to comparing those bytes.
			byte[] byteArray1 = objectToByteArray(obj1);
			byte[] byteArray2 = objectToByteArray(obj2);
			
			// A null object has no bytes: it equals only another null.
			if(byteArray1 == null || byteArray2 == null)
			{
				return byteArray1 == byteArray2;
			}
			
			string byteArray1String = Convert.ToBase64String(byteArray1);
			string byteArray2String = Convert.ToBase64String(byteArray2);
			
			if(byteArray1String.Equals(byteArray2String))
			{
				return true;	
			}

			return false;
		}

		private static byte[] objectToByteArray(object obj)
		{
			if(obj == null)
			{
				return null;
			}
			
			MSlotsProtoSerializer protobufSerializer = new MSlotsProtoSerializer();
			using (MemoryStream stream = new MemoryStream())
			{
				protobufSerializer.Serialize(stream, obj);
				return stream.ToArray();
			}
		}
	}
}
