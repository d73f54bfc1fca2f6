// Stand-in for Mono.Android's runtime: Java.Lang.Object, the peer of a Java object, and the few
// bound platform types that a caller of the bindings makes or passes.
using System;
using System.Diagnostics;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		// A global reference, valid on every thread.
		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero || transfer == JniHandleOwnership.TransferGlobalRef) {
				Handle = value;
				return;
			}
			Handle = Jni.NewGlobalRef (value);
			JNIEnv.Release (value, transfer);
		}

		/// <summary>
		/// Each call builds a new peer through the (IntPtr, JniHandleOwnership) constructor,
		/// whereas Mono.Android first returns an existing live peer for the same Java object when
		/// there is one.
		/// </summary>
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : Object
			=> handle == IntPtr.Zero ? null : (T) Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
	}

	// A Java exception that reached the bindings; its message is the exception's toString().
	public class Throwable : Exception {
		/// <summary>
		/// Only the message text is kept; Mono.Android's Throwable is itself a peer that holds the
		/// Java exception object.
		/// </summary>
		public Throwable (string message) : base (message) {}
	}
}

namespace Java.IO {

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/File", typeof (File));

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe File (string pathname) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_pathname = JNIEnv.NewString (pathname);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pathname);
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_pathname);
			}
		}
	}
}

namespace Java.Nio {

	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	public class ByteBuffer : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/nio/ByteBuffer", typeof (ByteBuffer));

		public override JniPeerMembers JniPeerMembers => _members;

		protected ByteBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// The buffer wraps a Java copy of array.
		public static unsafe ByteBuffer Wrap (byte[] array)
		{
			IntPtr native_array = JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_array);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.([B)Ljava/nio/ByteBuffer;", __args);
				return new ByteBuffer (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_array);
			}
		}
	}
}

namespace Android.Content {

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.App {

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Android.Content.Context {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/app/Application", typeof (Application));
		static readonly Lazy<Application> context = new Lazy<Application> (Start);

		public override JniPeerMembers JniPeerMembers => _members;

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// The running program's context: debuggable, as a Debug build of an app is, when the
		// entry assembly was built without optimisations.
		public static Android.Content.Context Context => context.Value;

		static unsafe Application Start ()
		{
			var debuggable = System.Reflection.Assembly.GetEntryAssembly ()?.GetCustomAttribute<DebuggableAttribute> ();
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (debuggable != null && debuggable.IsJITOptimizerDisabled);
			return new Application (_members.InstanceMethods.StartCreateInstance ("(Z)V", typeof (Application), __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
