/*
 * Exposes the Java class com/tool/ByteTool to managed code through static methods that convert
 * between ints, byte arrays and a java.nio.ByteBuffer. Each method puts its arguments into a
 * stack-allocated JNI argument array and calls the Java method through the shared _members table,
 * using the Java name and signature as the key. It then converts the JNI result back to an int or
 * byte[]. A managed byte[] argument is copied into a new Java array and copied back afterwards, so
 * any change the Java side makes shows up in the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tool {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tool']/class[@name='ByteTool']"
	[global::Android.Runtime.Register ("com/tool/ByteTool", DoNotGenerateAcw=true)]
	public class ByteTool : global::Java.Lang.Object {
		/// <summary>
		/// Returns the Java class handle held by the static _members, so every instance shares the
		/// same value.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the class and managed type this peer is bound to, so the Java.Lang.Object base
		/// can tell an instance of exactly this type from a managed subclass.
		/// </summary>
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
		protected ByteTool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tool']/class[@name='ByteTool']/constructor[@name='ByteTool' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ByteTool () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached (Handle is not zero), no second Java instance
			// is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Builds the Java object with its no-argument constructor "()V", and GetType()
				// lets a managed subclass be created as its own type.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to this peer, which then owns it,
				// and FinishCreateInstance must run only after the handle is set.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The JNI class name must match the Java class exactly, because every field and method
		/// lookup in this class goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tool/ByteTool", typeof (ByteTool));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ByteTool']/method[@name='byte2Int' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("byte2Int", "([B)I", "")]
		public static unsafe int Byte2Int (byte[] b)
		{
			// Copies the managed bytes into a new Java byte[] and returns a local reference that
			// this method must delete itself.
			global::System.IntPtr native_b = global::Android.Runtime.JNIEnv.NewArray (b);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_b);
				var __rm = _members.StaticMethods.InvokeInt32Method ("byte2Int.([B)I", __args);
				return __rm;
			} finally {
				// When b is null the copy-back and release are skipped; otherwise the Java array's
				// contents overwrite b before its local reference is freed.
				if (b != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_b, b);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_b);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ByteTool']/method[@name='int2Byte' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("int2Byte", "(I)[B", "")]
		public static unsafe byte[] Int2Byte (int intValue)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (intValue);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("int2Byte.(I)[B", __args);
			// Copies the returned Java byte[] into a new managed array, and TransferLocalRef
			// releases the Java local reference.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ByteTool']/method[@name='peakBuffer' and count(parameter)=2 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("peakBuffer", "(Ljava/nio/ByteBuffer;I)[B", "")]
		public static unsafe byte[] PeakBuffer (global::Java.Nio.ByteBuffer frame, int bytes)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null frame reaches Java as a null reference (IntPtr.Zero) instead of failing here.
			__args [0] = new global::Java.Interop.JniArgumentValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (bytes);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("peakBuffer.(Ljava/nio/ByteBuffer;I)[B", __args);
			// bytes goes to Java unchanged, and this wrapper never compares it with the buffer's
			// size, so the length of the returned array is decided by the Java side.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
