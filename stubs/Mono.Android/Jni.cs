// Stand-in for Mono.Android's runtime: there is no Android here, so this starts one desktop JVM in
// the process through JNI and calls the JNIEnv function table of the calling thread. The indices
// are those of the JDK's include/jni.h.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Java.Interop {

	internal static unsafe class Jni {
		struct InitArgs {
			public int Version;
			public int NOptions;
			public IntPtr* Options;
			public byte IgnoreUnrecognized;
		}

		static readonly object gate = new object ();
		static IntPtr vm;
		static IntPtr toString;
		[ThreadStatic] static IntPtr env;

		// The calling thread's JNIEnv*: the JVM is started on first use, and any other thread is
		// attached as a daemon the first time it calls in.
		internal static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					lock (gate) {
						if (vm == IntPtr.Zero)
							StartVm ();
					}
					if (env == IntPtr.Zero) {
						IntPtr e;
						if (((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero) != 0)
							throw new InvalidOperationException ("AttachCurrentThreadAsDaemon failed");
						env = e;
					}
				}
				return env;
			}
		}

		static void StartVm ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home))
				home = JdkOfJavac ();
			// The JDK's lib/server/libjvm.so, a Linux layout, is loaded and a new JVM is created,
			// whereas under Mono.Android the app already runs inside Android's runtime and nothing
			// is started.
			IntPtr lib = NativeLibrary.Load (Path.Combine (home, "lib", "server", "libjvm.so"));
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, InitArgs*, int>) NativeLibrary.GetExport (lib, "JNI_CreateJavaVM");
			string classPath = string.Join (':', Directory.GetFiles (AppContext.BaseDirectory, "*.jar"));
			// Two JavaVMOption structs: { char *optionString; void *extraInfo; }
			IntPtr* options = stackalloc IntPtr [4];
			options [0] = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + classPath);
			options [1] = IntPtr.Zero;
			// -Xrs leaves signals such as SIGINT to the .NET process instead of the JVM's own
			// handlers.
			options [2] = Marshal.StringToCoTaskMemUTF8 ("-Xrs");
			options [3] = IntPtr.Zero;
			var args = new InitArgs { Version = 0x00010008, NOptions = 2, Options = options };
			IntPtr v, e;
			int rc = create (&v, &e, &args);
			Marshal.FreeCoTaskMem (options [0]);
			Marshal.FreeCoTaskMem (options [2]);
			if (rc != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed with {rc}");
			env = e;
			IntPtr objectClass = FindClass ("java/lang/Object");
			toString = MemberId (33, objectClass, "toString.()Ljava/lang/String;");
			DeleteLocalRef (objectClass);
			vm = v;
		}

		static string JdkOfJavac ()
		{
			foreach (string dir in (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')) {
				var javac = new FileInfo (Path.Combine (dir, "javac"));
				if (javac.Exists)
					return Path.GetDirectoryName (Path.GetDirectoryName (javac.ResolveLinkTarget (true)?.FullName ?? javac.FullName));
			}
			throw new InvalidOperationException ("No JDK found: set JAVA_HOME or put javac on PATH");
		}

		static IntPtr F (IntPtr e, int index) => (*(IntPtr**) e) [index];

		// A pending Java exception is cleared and thrown as Java.Lang.Throwable with its toString().
		static void Check (IntPtr e)
		{
			// Every Java exception surfaces here as Java.Lang.Throwable itself, so a catch for a
			// bound subclass never matches in this stub; Mono.Android raises the bound managed
			// type of the exception, such as Java.IO.FileNotFoundException.
			IntPtr ex = ((delegate* unmanaged<IntPtr, IntPtr>) F (e, 15)) (e);
			if (ex == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) F (e, 17)) (e);
			IntPtr text = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) F (e, 36)) (e, ex, toString, null);
			DeleteLocalRef (ex);
			string message = GetString (text);
			DeleteLocalRef (text);
			throw new Java.Lang.Throwable (message);
		}

		internal static IntPtr FindClass (string name)
		{
			IntPtr e = Env, n = Marshal.StringToCoTaskMemUTF8 (name);
			try {
				IntPtr c = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (e, 6)) (e, n);
				Check (e);
				return c;
			} finally {
				Marshal.FreeCoTaskMem (n);
			}
		}

		// index: GetMethodID 33, GetStaticMethodID 113 or GetFieldID 94; id: "name.signature".
		internal static IntPtr MemberId (int index, IntPtr cls, string id)
		{
			int dot = id.IndexOf ('.');
			IntPtr e = Env, n = Marshal.StringToCoTaskMemUTF8 (id.Substring (0, dot)), s = Marshal.StringToCoTaskMemUTF8 (id.Substring (dot + 1));
			try {
				IntPtr m = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) F (e, index)) (e, cls, n, s);
				Check (e);
				return m;
			} finally {
				Marshal.FreeCoTaskMem (n);
				Marshal.FreeCoTaskMem (s);
			}
		}

		// The Call*MethodA, CallStatic*MethodA and NewObjectA functions share one shape:
		// (env, object or class, method id, jvalue*).
		internal static IntPtr CallObject (int index, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) F (e, index)) (e, target, id, args);
			Check (e);
			return r;
		}

		internal static bool CallBoolean (int index, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) F (e, index)) (e, target, id, args);
			Check (e);
			return r != 0;
		}

		internal static int CallInt32 (int index, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) F (e, index)) (e, target, id, args);
			Check (e);
			return r;
		}

		internal static long CallInt64 (int index, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			long r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, long>) F (e, index)) (e, target, id, args);
			Check (e);
			return r;
		}

		internal static void CallVoid (int index, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) F (e, index)) (e, target, id, args);
			Check (e);
		}

		internal static IntPtr GetObjectField (IntPtr obj, IntPtr field)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) F (e, 95)) (e, obj, field);
			Check (e);
			return r;
		}

		internal static int GetIntField (IntPtr obj, IntPtr field)
		{
			IntPtr e = Env;
			int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) F (e, 100)) (e, obj, field);
			Check (e);
			return r;
		}

		internal static void SetObjectField (IntPtr obj, IntPtr field, IntPtr value)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) F (e, 104)) (e, obj, field, value);
			Check (e);
		}

		internal static void SetIntField (IntPtr obj, IntPtr field, int value)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, void>) F (e, 109)) (e, obj, field, value);
			Check (e);
		}

		internal static IntPtr NewGlobalRef (IntPtr obj) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (Env, 21)) (Env, obj);

		internal static void DeleteGlobalRef (IntPtr obj) => ((delegate* unmanaged<IntPtr, IntPtr, void>) F (Env, 22)) (Env, obj);

		internal static void DeleteLocalRef (IntPtr obj) => ((delegate* unmanaged<IntPtr, IntPtr, void>) F (Env, 23)) (Env, obj);

		internal static IntPtr NewString (string value)
		{
			IntPtr e = Env;
			fixed (char* chars = value) {
				IntPtr r = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) F (e, 163)) (e, chars, value.Length);
				Check (e);
				return r;
			}
		}

		internal static string GetString (IntPtr str)
		{
			IntPtr e = Env;
			var value = new char [((delegate* unmanaged<IntPtr, IntPtr, int>) F (e, 164)) (e, str)];
			fixed (char* chars = value)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) F (e, 220)) (e, str, 0, value.Length, chars);
			return new string (value);
		}

		internal static int GetArrayLength (IntPtr array) => ((delegate* unmanaged<IntPtr, IntPtr, int>) F (Env, 171)) (Env, array);

		internal static IntPtr NewByteArray (int length)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, int, IntPtr>) F (e, 176)) (e, length);
			Check (e);
			return r;
		}

		// index: GetByteArrayRegion 200 or SetByteArrayRegion 208.
		internal static void ByteArrayRegion (int index, IntPtr array, byte[] bytes)
		{
			IntPtr e = Env;
			fixed (byte* b = bytes)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) F (e, index)) (e, array, 0, bytes.Length, b);
			Check (e);
		}
	}
}
