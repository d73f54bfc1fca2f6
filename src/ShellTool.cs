/*
 * Exposes static helpers of the Java class com/tool/ShellTool: an int function of three ints, a
 * bool test on an Android Context, a sleep call, and several getters. Java methods that take no
 * arguments are surfaced as read-only static properties (IsJJYMTK6572, LinuxCore_Version, Pid,
 * TickCount, Tid). Each read of one of these properties makes a fresh Java call, and nothing is
 * cached. Every call goes through the shared _members table, keyed by the Java name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tool {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']"
	[global::Android.Runtime.Register ("com/tool/ShellTool", DoNotGenerateAcw=true)]
	public class ShellTool : global::Java.Lang.Object {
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
		protected ShellTool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/constructor[@name='ShellTool' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ShellTool () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second Java instance is
			// made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object with "()V", and SetHandle must run before
				// FinishCreateInstance.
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
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tool/ShellTool", typeof (ShellTool));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='getLimitValue' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("getLimitValue", "(III)I", "")]
		public static unsafe int GetLimitValue (int min, int v, int max)
		{
			// The three ints go in the order min, v, max to match (III)I, so swapping arguments
			// changes which Java parameter receives each value.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (min);
			__args [1] = new global::Java.Interop.JniArgumentValue (v);
			__args [2] = new global::Java.Interop.JniArgumentValue (max);
			// Returns the Java int unchanged, with no managed check of the arguments.
			var __rm = _members.StaticMethods.InvokeInt32Method ("getLimitValue.(III)I", __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='isDebugMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isDebugMode", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsDebugMode (global::Android.Content.Context context)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null context reaches Java as a null reference, while a non-null one lends only its
			// handle and stays owned by the caller.
			__args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeBooleanMethod ("isDebugMode.(Landroid/content/Context;)Z", __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='isJJYMTK6572' and count(parameter)=0]"
		public static unsafe bool IsJJYMTK6572 {
			[global::Android.Runtime.Register ("isJJYMTK6572", "()Z", "")]
			get {
				// Passes null arguments because the signature ()Z takes none, and each property
				// read repeats the Java call.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isJJYMTK6572.()Z", null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='getLinuxCore_Version' and count(parameter)=0]"
		public static unsafe string LinuxCore_Version {
			[global::Android.Runtime.Register ("getLinuxCore_Version", "()Ljava/lang/String;", "")]
			get {
				// Makes a new Java call on every read and converts the returned string, releasing
				// its local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getLinuxCore_Version.()Ljava/lang/String;", null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='getPid' and count(parameter)=0]"
		public static unsafe int Pid {
			[global::Android.Runtime.Register ("getPid", "()I", "")]
			get {
				// Makes a new Java call on every read, and no value is stored on the managed side.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getPid.()I", null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='getTickCount' and count(parameter)=0]"
		public static unsafe long TickCount {
			[global::Android.Runtime.Register ("getTickCount", "()J", "")]
			get {
				// The J in the signature marks a 64-bit long result, read fresh on each access.
				var __rm = _members.StaticMethods.InvokeInt64Method ("getTickCount.()J", null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='getTid' and count(parameter)=0]"
		public static unsafe int Tid {
			[global::Android.Runtime.Register ("getTid", "()I", "")]
			get {
				// Makes a new Java call on every read, so the value reflects the moment of the
				// call.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getTid.()I", null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tool']/class[@name='ShellTool']/method[@name='sleep' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("sleep", "(I)V", "")]
		public static unsafe void Sleep (int ms)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// ms is passed as a Java int, and the call returns only when the Java method does, so
			// the calling thread waits for it.
			__args [0] = new global::Java.Interop.JniArgumentValue (ms);
			_members.StaticMethods.InvokeVoidMethod ("sleep.(I)V", __args);
		}

	}
}
