/*
 * Exposes the static helpers of the Java class com/tool/HexTool, which convert between byte
 * arrays, hex strings and other strings and check whether a string is valid hex. Each wrapper
 * turns its argument into a Java value and calls the Java method through _members with its
 * name-and-signature key. It then turns the Java result back into a managed string, bool or
 * byte[]. Byte2HexStr is the only method that takes an array, which it copies to Java and back;
 * the others pass a string that is freed in finally.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tool {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tool']/class[@name='HexTool']"
	[global::Android.Runtime.Register ("com/tool/HexTool", DoNotGenerateAcw=true)]
	public class HexTool : global::Java.Lang.Object {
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
		protected HexTool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/constructor[@name='HexTool' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HexTool () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second Java instance is
			// made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object with "()V", and SetHandle and FinishCreateInstance must
				// follow in this order.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The JNI class name must match the Java class exactly, because every static call below is
		/// looked up through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tool/HexTool", typeof (HexTool));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/method[@name='byte2HexStr' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("byte2HexStr", "([BI)Ljava/lang/String;", "")]
		public static unsafe string Byte2HexStr (byte[] b, int iLen)
		{
			// Copies b into a new Java byte[] whose local reference is deleted in finally only
			// when b is not null.
			global::System.IntPtr native_b = global::Android.Runtime.JNIEnv.NewArray (b);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_b);
				// iLen is passed unchanged, and this wrapper does not compare it with b.Length.
				__args [1] = new global::Java.Interop.JniArgumentValue (iLen);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("byte2HexStr.([BI)Ljava/lang/String;", __args);
				// Converts the Java string result to a managed one and releases its local
				// reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array back into b before freeing it, so any change made on the
				// Java side is visible to the caller.
				if (b != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_b, b);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_b);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/method[@name='checkHexStr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("checkHexStr", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool CheckHexStr (string sHex)
		{
			IntPtr native_sHex = global::Android.Runtime.JNIEnv.NewString (sHex);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_sHex);
				// The Z in the signature means Java returns a boolean, handed back as is.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkHexStr.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sHex);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/method[@name='hexStr2Bytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("hexStr2Bytes", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] HexStr2Bytes (string src)
		{
			IntPtr native_src = global::Android.Runtime.JNIEnv.NewString (src);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_src);
				// The signature ends in [B, so the result is a Java byte array rather than a
				// string.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hexStr2Bytes.(Ljava/lang/String;)[B", __args);
				// Copies the Java byte[] into a new managed array and releases the Java local
				// reference.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/method[@name='hexStr2Str' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("hexStr2Str", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string HexStr2Str (string hexStr)
		{
			IntPtr native_hexStr = global::Android.Runtime.JNIEnv.NewString (hexStr);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_hexStr);
				// Passes hexStr as given, and the returned String is decided entirely by the Java
				// side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hexStr2Str.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Converts the Java result to a managed string, and TransferLocalRef frees the
				// result's local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hexStr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/method[@name='str2HexStr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("str2HexStr", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Str2HexStr (string str)
		{
			IntPtr native_str = global::Android.Runtime.JNIEnv.NewString (str);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_str);
				// Has the same signature as hexStr2Str, so only the method name in the key tells
				// the two Java calls apart.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("str2HexStr.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Converts the Java result to a managed string and releases its local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_str);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/method[@name='strToUnicode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("strToUnicode", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string StrToUnicode (string strText)
		{
			IntPtr native_strText = global::Android.Runtime.JNIEnv.NewString (strText);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_strText);
				// Has the same String-to-String signature as the other string methods, so the
				// method name in the key is what selects this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("strToUnicode.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Converts the Java result to a managed string and releases its local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strText);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='HexTool']/method[@name='unicodeToString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("unicodeToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string UnicodeToString (string hex)
		{
			IntPtr native_hex = global::Android.Runtime.JNIEnv.NewString (hex);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_hex);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("unicodeToString.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Converts the Java result to a managed string, while the finally block frees the
				// argument string whatever happens.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hex);
			}
		}

	}
}
