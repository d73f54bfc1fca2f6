// Stand-in for Mono.Android's runtime (Java.Interop): the peer members through which the bindings
// reach a Java class's methods and fields. Ids are looked up once per class.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace Java.Interop {

	// The jvalue union of JNI.
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] readonly IntPtr l;
		[FieldOffset (0)] readonly int i;
		[FieldOffset (0)] readonly bool z;

		/// <summary>
		/// Only object, int and boolean values can be set here; Java.Interop's JniArgumentValue
		/// also has constructors for the other primitive types.
		/// </summary>
		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (bool value) : this () { z = value; }
	}

	/// <summary>
	/// Only the handle is kept; Java.Interop's JniObjectReference also records whether it is a
	/// local, global or weak global reference.
	/// </summary>
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	public sealed class JniType {
		internal JniType (string name)
		{
			IntPtr local = Jni.FindClass (name);
			PeerReference = new JniObjectReference (Jni.NewGlobalRef (local));
			Jni.DeleteLocalRef (local);
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly Lazy<JniType> type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			type = new Lazy<JniType> (() => new JniType (jniPeerTypeName));
			ManagedPeerType = managedPeerType;
			StaticMethods = new JniStaticMethods (this);
			InstanceMethods = new JniInstanceMethods (this);
			InstanceFields = new JniInstanceFields (this);
		}

		public JniType JniPeerType => type.Value;
		public Type ManagedPeerType { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }

		internal IntPtr Class => JniPeerType.PeerReference.Handle;
	}

	// The ids of one kind of member (lookup: GetMethodID 33, GetStaticMethodID 113, GetFieldID 94).
	sealed class MemberIds {
		readonly JniPeerMembers members;
		readonly int lookup;
		readonly ConcurrentDictionary<string, IntPtr> ids = new ConcurrentDictionary<string, IntPtr> ();

		internal MemberIds (JniPeerMembers members, int lookup)
		{
			this.members = members;
			this.lookup = lookup;
		}

		internal IntPtr this [string id] => ids.GetOrAdd (id, i => Jni.MemberId (lookup, members.Class, i));
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniPeerMembers members;
		readonly MemberIds ids;

		internal JniStaticMethods (JniPeerMembers members)
		{
			this.members = members;
			ids = new MemberIds (members, 113);
		}

		public JniObjectReference InvokeObjectMethod (string id, JniArgumentValue* args) => new JniObjectReference (Jni.CallObject (116, members.Class, ids [id], args));
		public bool InvokeBooleanMethod (string id, JniArgumentValue* args) => Jni.CallBoolean (119, members.Class, ids [id], args);
		public int InvokeInt32Method (string id, JniArgumentValue* args) => Jni.CallInt32 (131, members.Class, ids [id], args);
		public long InvokeInt64Method (string id, JniArgumentValue* args) => Jni.CallInt64 (134, members.Class, ids [id], args);
		public void InvokeVoidMethod (string id, JniArgumentValue* args) => Jni.CallVoid (143, members.Class, ids [id], args);
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;
		readonly MemberIds ids;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
			ids = new MemberIds (members, 33);
		}

		// NewObjectA makes the object and runs its constructor at once. No Java class is generated
		// for a managed subclass here, so declaringType always gets the peer's own Java class.
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* args)
			=> new JniObjectReference (Jni.CallObject (30, members.Class, ids ["<init>." + constructorSignature], args));

		// Nothing is left to do: StartCreateInstance already ran the constructor.
		public void FinishCreateInstance (string constructorSignature, Java.Lang.Object self, JniArgumentValue* args) {}

		/// <summary>
		/// Both calls here always dispatch virtually on self; Java.Interop's versions switch to a
		/// nonvirtual call in some cases where self's type is not the declaring type.
		/// </summary>
		public int InvokeVirtualInt32Method (string id, Java.Lang.Object self, JniArgumentValue* args) => Jni.CallInt32 (51, self.Handle, ids [id], args);
		public void InvokeVirtualVoidMethod (string id, Java.Lang.Object self, JniArgumentValue* args) => Jni.CallVoid (63, self.Handle, ids [id], args);
	}

	public sealed class JniInstanceFields {
		readonly MemberIds ids;

		internal JniInstanceFields (JniPeerMembers members)
		{
			ids = new MemberIds (members, 94);
		}

		public JniObjectReference GetObjectValue (string id, Java.Lang.Object self) => new JniObjectReference (Jni.GetObjectField (self.Handle, ids [id]));
		public int GetInt32Value (string id, Java.Lang.Object self) => Jni.GetIntField (self.Handle, ids [id]);
		public void SetValue (string id, Java.Lang.Object self, JniObjectReference value) => Jni.SetObjectField (self.Handle, ids [id], value.Handle);
		public void SetValue (string id, Java.Lang.Object self, int value) => Jni.SetIntField (self.Handle, ids [id], value);
	}
}
