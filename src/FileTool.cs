/*
 * Gives managed code static access to the Java class com/tool/FileTool for work on files and
 * folders addressed by java.io.File objects or path strings. Each method converts its arguments
 * into JNI values and calls the Java static method through _members, using the Java name and
 * signature as the key. It then converts the result to bool, long, string or byte[], or returns
 * nothing for copyFile. Every Java string created for an argument is deleted in a finally block,
 * so a local reference is released even when the call throws. The class holds no instance state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tool {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tool']/class[@name='FileTool']"
	[global::Android.Runtime.Register ("com/tool/FileTool", DoNotGenerateAcw=true)]
	public class FileTool : global::Java.Lang.Object {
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
		protected FileTool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/constructor[@name='FileTool' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FileTool () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second Java instance is
			// made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object with "()V", and SetHandle must run before
				// FinishCreateInstance so the peer is bound when construction completes.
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
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tool/FileTool", typeof (FileTool));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='copyFile' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.File']]"
		[global::Android.Runtime.Register ("copyFile", "(Ljava/io/File;Ljava/io/File;)V", "")]
		public static unsafe void CopyFile (global::Java.IO.File sourceFile, global::Java.IO.File targetFile)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Passes only the handles of the managed File objects, which stay owned by the caller,
			// while a null File reaches Java as a null reference.
			__args [0] = new global::Java.Interop.JniArgumentValue (sourceFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) sourceFile).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
			// The V in the signature means the Java method returns nothing, so this wrapper gives
			// the caller no result.
			_members.StaticMethods.InvokeVoidMethod ("copyFile.(Ljava/io/File;Ljava/io/File;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='copyFolder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copyFolder", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool CopyFolder (string src, string dest)
		{
			// Converts both paths to Java strings, and both are released in finally after the
			// call.
			IntPtr native_src = global::Android.Runtime.JNIEnv.NewString (src);
			IntPtr native_dest = global::Android.Runtime.JNIEnv.NewString (dest);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_src);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_dest);
				// The Z in the signature means the Java method returns a boolean, which is handed
				// back unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("copyFolder.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dest);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='fileExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fileExists", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool FileExists (string filePath)
		{
			// Converts filePath to a Java string that is freed in finally, whether the call
			// returns or throws.
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filePath);
				// Returns the Java boolean as is, with no managed check of the path.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("fileExists.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='getFileBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getFileBytes", "(Ljava/lang/String;)J", "")]
		public static unsafe long GetFileBytes (string filePath)
		{
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filePath);
				// The J in the signature marks a 64-bit long, so a value larger than an int can
				// hold comes back intact.
				var __rm = _members.StaticMethods.InvokeInt64Method ("getFileBytes.(Ljava/lang/String;)J", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='getFileExt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getFileExt", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetFileExt (string filename)
		{
			IntPtr native_filename = global::Android.Runtime.JNIEnv.NewString (filename);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filename);
				// Passes the name as given, and the returned String is decided entirely by the
				// Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getFileExt.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString converts the Java result to a managed string, and TransferLocalRef
				// frees the result's local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filename);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='loadFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadFile", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] LoadFile (string filePath)
		{
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filePath);
				// The signature returns [B, so the result is a Java byte array rather than a
				// string.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("loadFile.(Ljava/lang/String;)[B", __args);
				// Copies the Java byte[] into a new managed array and releases the Java local
				// reference, so the caller gets its own copy.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='loadTextFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadTextFile", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string LoadTextFile (string filePath)
		{
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filePath);
				// Differs from loadFile only in the return type, a Java String instead of a
				// byte[].
				var __rm = _members.StaticMethods.InvokeObjectMethod ("loadTextFile.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Converts the Java string to a managed one and releases its local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='FileTool']/method[@name='moveFolderFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("moveFolderFile", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool MoveFolderFile (string oldPath, string newPath)
		{
			IntPtr native_oldPath = global::Android.Runtime.JNIEnv.NewString (oldPath);
			IntPtr native_newPath = global::Android.Runtime.JNIEnv.NewString (newPath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_oldPath);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_newPath);
				// Passes the two paths in order (oldPath, newPath), which must match the Java
				// parameter order, and returns Java's boolean unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("moveFolderFile.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_oldPath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newPath);
			}
		}

	}
}
