using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using UafServer;
using UnityEngine;
using Xunit;

namespace Game.Tests.Net
{
	/// <summary>Runs the player loop, so alone: never beside another test that runs frames or resets the engine.</summary>
	[CollectionDefinition(COLLECTION, DisableParallelization = true)]
	public class EngineCollection
	{
		public const string COLLECTION = "Engine";
	}

	/// <summary>
	/// The game's own automation server, driven over TCP: 4-byte length (native order) + UTF-8 JSON each way.
	/// </summary>
	[Collection(EngineCollection.COLLECTION)]
	public class AutomationServerTests
	{
		static void Send(NetworkStream stream, string message)
		{
			byte[] data = Encoding.UTF8.GetBytes(message);
			// The length prefix comes from BitConverter, so it is in the machine's own byte order,
			// the native order the server expects.
			stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
			stream.Write(data, 0, data.Length);
		}

		/// <summary>Runs frames (the server hands requests to the main thread) until a whole reply has come.</summary>
		static JObject Receive(NetworkStream stream)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			// The server answers only while frames run, so frames are pumped until the first reply
			// byte arrives or ten seconds pass. After that, ReadExactly blocks on the socket.
			while (!stream.DataAvailable && DateTime.Now < end)
			{
				EngineHost.Frame(0.02f);
				Thread.Sleep(5);
			}
			byte[] length = ReadExactly(stream, 4);
			return JObject.Parse(Encoding.UTF8.GetString(ReadExactly(stream, BitConverter.ToInt32(length, 0))));
		}

		static byte[] ReadExactly(NetworkStream stream, int count)
		{
			byte[] data = new byte[count];
			// Read may return fewer bytes than asked for, hence the loop. The timeout makes a
			// stalled reply throw an IOException.
			stream.ReadTimeout = 10000;
			for (int read = 0; read < count; )
				read += stream.Read(data, read, count - read);
			return data;
		}

		static TcpClient Connect(int port)
		{
			// Right after StartServer the server may not be listening yet. Up to 100 refused
			// attempts, 20 ms apart (about 2 s), are retried, and the 101st failure propagates.
			for (int attempt = 0; ; attempt++)
			{
				try { return new TcpClient("127.0.0.1", port); }
				catch (SocketException) when (attempt < 100) { Thread.Sleep(20); }
			}
		}

		[Fact]
		public void Hierarchy_request_is_answered_malformed_or_unknown_ones_get_errors_and_the_next_client_is_served()
		{
			GameObject root = new GameObject("AutomationRoot");
			new GameObject("AutomationChild").transform.SetParent(root.transform, false);
			int port = WebRequestManagerTests.FreePort();
			new AutomationServerController().StartServer(port);

			using (TcpClient client = Connect(port))
			{
				NetworkStream stream = client.GetStream();

				Send(stream, "{\"GetGameHierarchy\":{\"Type\":\"GetGameHierarchy\",\"GameHierarchyPatternToMatch\":\"AutomationRoot/AutomationChild\"}}");
				JObject reply = Receive(stream);
				Assert.Equal("GetGameHierarchy", (string)reply["ResponseMessage"]["ResquestType"]);
				Assert.Equal("Pass", (string)reply["ResponseMessage"]["TextResponseMessage"]);
				JToken found = Assert.Single(reply["ResponseMessage"]["JsonGameObjectList"]);
				Assert.Equal("AutomationRoot", (string)found["Name"]);
				Assert.Equal("AutomationChild", (string)found["ChildrenGameObjects"][0]["Name"]);

				Send(stream, "{not json");
				reply = Receive(stream);
				Assert.Equal("Error", (string)reply["ResponseMessage"]["ResquestType"]);
				Assert.Equal("AutomationRequest was null", (string)reply["ResponseMessage"]["TextResponseMessage"]);

				Send(stream, "{\"Dance\":{}}");
				// The unknown type name comes back lowercased: "Dance" is reported as "dance".
				Assert.Equal("Unknown Request Type dance", (string)Receive(stream)["ResponseMessage"]["TextResponseMessage"]);
			}

			// The first client has gone: the server takes the next one.
			using (TcpClient client = Connect(port))
			{
				Send(client.GetStream(), "{\"GetCurrentAppUptime\":{\"Type\":\"GetCurrentAppUptime\"}}");
				Assert.Equal("GetCurrentAppUptime", (string)Receive(client.GetStream())["ResponseMessage"]["ResquestType"]);
			}
			UnityEngine.Object.Destroy(root);
		}

		[Fact]
		public void Function_without_parameters_is_invoked_when_the_request_names_none()
		{
			int port = WebRequestManagerTests.FreePort();
			new AutomationServerController().StartServer(port);

			using (TcpClient client = Connect(port))
			{
				// No parameter list is sent, so the getter is called with no arguments.
				Send(client.GetStream(), "{\"InvokeFunction\":{\"Type\":\"InvokeFunction\",\"TypeName\":\"UnityEngine.EngineHost\",\"MethodName\":\"get_ScreenWidth\"}}");
				JObject reply = Receive(client.GetStream());
				Assert.Equal("Pass", (string)reply["ResponseMessage"]["TextResponseMessage"]);
				Assert.Equal(EngineHost.ScreenWidth, (int)reply["ResponseMessage"]["FunctionReturnValue"]);
			}
		}
	}
}
