/*
 * Collects save changes in order and moves them to and from a file as protobuf bytes, along with a
 * save version and an identifier. Writing nests the data: the changes are serialized into bytes
 * inside a ChangeList, which is wrapped in a SaveDeltaSerializable and serialized again. Reading
 * unpacks the same layers in reverse order.
 */
using System.Collections.Generic;
using System.IO;
using calvetra.cascade.save.change;
using calvetra.velvet.save.change;
using ProtoBuf;


namespace Slingshot.Save
{
	public class SaveDeltaBatch
	{
		private List<Change>   _changes = new List<Change>();
		
		public SaveDeltaBatch ()
		{
		}
		
		public int saveVersion
		{ get; set;}
		public string tntId
		{ get; set;}

		public int changesCount
		{
			get { return _changes.Count; }
		}
		
		/// <summary>
		/// Only the changes are cleared; saveVersion and tntId keep their values.
		/// </summary>
		public void clear ()
		{
			_changes.Clear();
		}
		
		public void addChange (Change change)
		{
			_changes.Add (change);
		}
		
		public ChangeList changeListObject
		{
			// Rebuilt and reserialized on each read, so it includes every change added up to that
			// moment.
			get {return createChangeListObject (saveVersion, _changes);}
		}

		/// <summary>
		/// An empty other returns this same instance, not a copy. Otherwise a new batch takes this
		/// batch's version and identifier and holds this batch's changes followed by other's, with
		/// neither input changed.
		/// </summary>
		public SaveDeltaBatch append (SaveDeltaBatch other)
		{
			if (other.changesCount == 0) {
				return this;
			}
			
			SaveDeltaBatch combined = new SaveDeltaBatch ();
			combined.tntId = tntId;
			combined.saveVersion = saveVersion;
			combined._changes.AddRange (_changes);
			combined._changes.AddRange (other._changes);
			return combined;
		}
		
		public static void writeToFile (SaveDeltaBatch batch, string path)
		{
			ChangeList list = createChangeListObject (batch.saveVersion, batch._changes);
			SaveDeltaSerializable delta = createSaveDeltaObject (list, batch.saveVersion, batch.tntId);
			File.WriteAllBytes (path, serializeObject (delta));
		}
		
		public static SaveDeltaBatch readFromFile (string path)
		{
			// A missing file gives null rather than an exception.
			if (!File.Exists (path)) {
				return null;
			}
			
			SaveDeltaBatch batch = new SaveDeltaBatch ();
			byte[] bytes = File.ReadAllBytes (path);
			SaveDeltaSerializable delta = deserializeSaveDelta (bytes);
			batch._changes = changesListFromChangeList(delta.changeList);
			// The file stores the version as an unsigned value, and it is cast back to int here.
			batch.saveVersion = (int)delta.saveVersion;
			batch.tntId = delta.tntID;
			return batch;
		}
		
		private static SaveDeltaSerializable createSaveDeltaObject (ChangeList changeList, int saveVersion, string tntId)
		{
			return new SaveDeltaSerializable () {
				changeList = changeList,
				saveVersion = (uint)saveVersion,
				sanityCheck = tntId,
				tntID = tntId
			};
		}
		
		private static ChangeList createChangeListObject (int revision, List<Change> changes)
		{
			return new ChangeList () {
				revision = revision,
				changes = serializeObject (createChangesObject (changes))
			};

		}

		private static Changes createChangesObject (List<Change> changes)
		{
			Changes c = new Changes ();
			c.changes.AddRange (changes);
			return c;
		}

		private static byte[] serializeObject (object obj)
		{
			using (MemoryStream stream = new MemoryStream ()) {
				MSlotsProtoSerializer serializer = new MSlotsProtoSerializer ();
				serializer.Serialize (stream, obj);
				return stream.ToArray ();
			}
		}
		
		private static SaveDeltaSerializable deserializeSaveDelta (byte[] bytes)
		{
			return deserializeObject<SaveDeltaSerializable> (bytes);
		}

		private static List<Change> changesListFromChangeList (ChangeList changeList)
		{
			Changes  changes = deserializeObject<Changes> (changeList.changes);
			return changes.changes;
		}
		
		private static T deserializeObject<T> (byte[] bytes) where T : new()
		{
			using (MemoryStream stream = new MemoryStream(bytes)) {
				// The serializer fills this instance rather than returning one, which is why T
				// needs a parameterless constructor.
				T result = new T();
				MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
				serializer.Deserialize(stream, result, typeof(T));
				return result;
			}
		}
	}
}
