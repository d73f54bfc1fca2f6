// Stand-in for Mono.Android's runtime (Android.Runtime): the attribute, handle ownership and JNIEnv
// helpers that the bindings use, carried into the desktop JVM of Java.Interop.Jni.
using System;
using Java.Interop;

namespace Android.Runtime {

	// Read by Android's build to generate Java wrappers; this stand-in generates none.
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) {}
		public RegisterAttribute (string name, string signature, string connector) {}
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		// The n_* callbacks are reached only through Android's generated Java wrappers, so the
		// delegate is handed back as it is.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv {
		public static IntPtr NewArray (byte[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr native = Jni.NewByteArray (array.Length);
			CopyArray (array, native);
			return native;
		}

		public static void CopyArray (IntPtr src, byte[] dest) => Jni.ByteArrayRegion (200, src, dest);

		public static void CopyArray (byte[] src, IntPtr dest) => Jni.ByteArrayRegion (208, dest, src);

		// Byte arrays are the only arrays the bindings take back.
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var array = new byte [Jni.GetArrayLength (array_ptr)];
			CopyArray (array_ptr, array);
			Release (array_ptr, transfer);
			return array;
		}

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Jni.NewString (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			string text = Jni.GetString (value);
			Release (value, transfer);
			return text;
		}

		public static void DeleteLocalRef (IntPtr jobject) => Jni.DeleteLocalRef (jobject);

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				Jni.DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				Jni.DeleteGlobalRef (handle);
		}
	}
}
