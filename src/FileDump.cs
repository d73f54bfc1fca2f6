/*
 * Wraps the Java class com/tool/FileDump, an object built from a file name and an int, and exposes
 * its two Java fields (mFileName, mMaxBytes) as properties. It also exposes three virtual methods:
 * close and two write overloads. Calls from C# go to Java through _members, while Java calls into
 * a managed subclass come back through the static n_ callbacks. The GetXxxHandler methods hand
 * those callbacks to the runtime as cached delegates. Byte arrays are copied across in both
 * directions, so after a write each side sees the other's changes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tool {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tool']/class[@name='FileDump']"
	[global::Android.Runtime.Register ("com/tool/FileDump", DoNotGenerateAcw=true)]
	public class FileDump : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tool']/class[@name='FileDump']/field[@name='mFileName']"
		[Register ("mFileName")]
		public string MFileName {
			// Reads the Java field directly rather than through a getter, and GetString converts
			// the value and releases the local reference GetObjectValue returned.
			get {
				const string __id = "mFileName.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mFileName.Ljava/lang/String;";
				// Each set makes a new Java string; deleting its local reference in finally does
				// not clear the field, because the field now refers to the string.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tool']/class[@name='FileDump']/field[@name='mMaxBytes']"
		[Register ("mMaxBytes")]
		public int MMaxBytes {
			get {
				const string __id = "mMaxBytes.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mMaxBytes.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether this peer takes ownership
		/// of it.
		/// </summary>
		protected FileDump (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tool']/class[@name='FileDump']/constructor[@name='FileDump' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe FileDump (string filename, int maxBytes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so a subclass or the runtime
			// is not given a second instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Converts filename to a Java string whose local reference is freed in finally,
			// whether construction succeeds or throws.
			IntPtr native_filename = global::Android.Runtime.JNIEnv.NewString (filename);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filename);
				__args [1] = new global::Java.Interop.JniArgumentValue (maxBytes);
				// The signature (Ljava/lang/String;I)V selects the constructor taking a String and
				// an int, and the same __args go to FinishCreateInstance after SetHandle.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filename);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tool/FileDump", typeof (FileDump));

		/// <summary>
		/// Holds the delegate for Java-to-managed calls of close, so GetCloseHandler creates it
		/// once and reuses it.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Named in Close's Register attribute, this supplies the callback the runtime registers so
		/// a managed override of Close can be reached from Java.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object; DoNotTransfer leaves the reference owned
			// by the Java caller.
			global::Com.Tool.FileDump __this = global::Java.Lang.Object.GetObject<global::Com.Tool.FileDump> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Close is virtual, so this call reaches a managed subclass's override when one
			// exists.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileDump']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Calls close virtually on the Java object, so an override in the Java class
				// hierarchy runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for Java calls of write(byte[]), kept separate from cb_write_arrayBI
		/// because each overload has its own JNI signature.
		/// </summary>
		static Delegate cb_write_arrayB;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBHandler ()
		{
			if (cb_write_arrayB == null)
				cb_write_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Write_arrayB);
			return cb_write_arrayB;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides Write(byte[]); it copies the Java
		/// array into a managed one, calls the override and returns its int result.
		/// </summary>
		static int n_Write_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_datum)
		{
			global::Com.Tool.FileDump __this = global::Java.Lang.Object.GetObject<global::Com.Tool.FileDump> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java array reference with the caller, because only the
			// contents are copied here.
			byte[] datum = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_datum, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Write (datum);
			// A null Java array arrives as a null datum, leaving nothing to copy back; otherwise
			// changes made by the override are written into the Java array.
			if (datum != null)
				global::Android.Runtime.JNIEnv.CopyArray (datum, native_datum);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileDump']/method[@name='write' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("write", "([B)I", "GetWrite_arrayBHandler")]
		public virtual unsafe int Write (byte[] datum)
		{
			const string __id = "write.([B)I";
			// Copies datum into a new Java byte[] whose local reference is deleted in finally only
			// when datum is not null.
			IntPtr native_datum = global::Android.Runtime.JNIEnv.NewArray (datum);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_datum);
				// The Java method's int result is returned unchanged to the caller.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (datum != null) {
					// Copies any bytes the Java method changed back into datum before the local
					// reference is freed.
					global::Android.Runtime.JNIEnv.CopyArray (native_datum, datum);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_datum);
				}
			}
		}

		static Delegate cb_write_arrayBI;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIHandler ()
		{
			if (cb_write_arrayBI == null)
				cb_write_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_Write_arrayBI);
			return cb_write_arrayBI;
		}

		/// <summary>
		/// Follows the same path as n_Write_arrayB, with bytes passed unchanged to the managed
		/// two-argument override.
		/// </summary>
		static int n_Write_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_datum, int bytes)
		{
			global::Com.Tool.FileDump __this = global::Java.Lang.Object.GetObject<global::Com.Tool.FileDump> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] datum = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_datum, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Write (datum, bytes);
			if (datum != null)
				global::Android.Runtime.JNIEnv.CopyArray (datum, native_datum);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileDump']/method[@name='write' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("write", "([BI)I", "GetWrite_arrayBIHandler")]
		public virtual unsafe int Write (byte[] datum, int bytes)
		{
			const string __id = "write.([BI)I";
			IntPtr native_datum = global::Android.Runtime.JNIEnv.NewArray (datum);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_datum);
				// bytes is passed as given, and this wrapper does not compare it with
				// datum.Length.
				__args [1] = new global::Java.Interop.JniArgumentValue (bytes);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// When datum is null nothing is copied back or deleted; otherwise the Java array's
				// contents replace datum before its reference is released.
				if (datum != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_datum, datum);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_datum);
				}
			}
		}

	}
}
