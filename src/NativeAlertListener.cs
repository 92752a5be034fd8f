/*
 * Relays the outcome of an alert to static C# subscribers: either a cancel with no data or a
 * finish carrying a button text string. Handlers attach through two static events whose add and
 * remove go through locked helpers. Those helpers combine handlers into shared static delegate
 * fields, which the component's two private instance methods read and invoke.
 */
using UnityEngine;

public class NativeAlertListener : MonoBehaviour {

	// for cancel
	public delegate void OnCancel();
	public static OnCancel onCancelInvoker;

	// for finish
	public delegate void OnFinish(string btnText);
	public static OnFinish onFinishInvoker;

	/// <summary>
	/// Each accessor calls a Synchronized static helper, which locks on the type, so adding and
	/// removing handlers from different threads happen one at a time.
	/// </summary>
	public static event OnCancel onCancel {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { AddHandler_onCancel(value); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { RemoveHandler_onCancel(value); }
	}

	public static event OnFinish onFinish {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { AddHandler_onFinish(value); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { RemoveHandler_onFinish(value); }
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	static void AddHandler_onCancel(OnCancel value) {
		onCancelInvoker += value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	static void RemoveHandler_onCancel(OnCancel value) {
		onCancelInvoker -= value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	static void AddHandler_onFinish(OnFinish value) {
		onFinishInvoker += value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	static void RemoveHandler_onFinish(OnFinish value) {
		onFinishInvoker -= value;
	}

	/// <summary>
	/// Passes btnText to every combined finish handler; the null check skips invocation when no
	/// handler is attached, avoiding a NullReferenceException.
	/// </summary>
	void OnFinishEvent(string btnText) {
		if (onFinishInvoker != null) {
			onFinishInvoker(btnText);
		}
	}

	/// <summary>
	/// The msg argument is dropped because OnCancel handlers take no parameters.
	/// </summary>
	void OnCancelEvent(string msg) {
		if (onCancelInvoker != null) {
			onCancelInvoker();
		}
	}
}
