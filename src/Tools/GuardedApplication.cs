/*
 * Starts a Windows Forms application with its main form and routes unhandled exceptions to one
 * handler. Every Run overload ends in the culture-and-handler overload. That overload sets
 * rendering and culture, builds the form, hooks UI-thread and app-domain exception events, then
 * runs the message loop. The default handler logs the exception and shows it in a message box.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

using Schedulr.Helpers;
using Schedulr.Properties;
#endregion

namespace Schedulr.Tools {
	public static class GuardedApplication {
		#region Methods
		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		public static void Run<TMainForm>()
			where TMainForm : Form, new() {

			Run<TMainForm>(null, null);
		}
		/// <summary>
		/// The CultureInfo is built outside any try block, so a null or unknown name throws to the
		/// caller.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		public static void Run<TMainForm>(string cultureName)
			where TMainForm : Form, new() {

			CultureInfo culture = new CultureInfo(cultureName);
			Run<TMainForm>(culture, null);
		}
		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public static void Run<TMainForm>(CultureInfo culture, ExceptionHandlerCallback exceptionHandler)
			where TMainForm : Form, new() {
			if (exceptionHandler == null)
				exceptionHandler = HandleException;

			try {
				// These run before the form is built, since SetCompatibleTextRenderingDefault
				// throws once a window exists, and the culture must already be set when the form
				// loads resources.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				if (culture != null) {
					Thread.CurrentThread.CurrentCulture = culture;
					Thread.CurrentThread.CurrentUICulture = culture;
				}
				Form mainForm = new TMainForm();
				
				// Hooked after construction, so exceptions from the form's constructor reach the
				// outer catch instead.
				Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) {
					exceptionHandler(e.Exception);
				};
				AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e) {
					// ExceptionObject need not be an Exception; such objects are not reported.
					Exception exc = (e.ExceptionObject as Exception);
					
					MethodInvoker invoker = delegate() {
						if (exc != null)
							exceptionHandler(exc);
					};

					// Marshals the handler onto the form's thread, since a message box shown from
					// another thread has no owner and controls must not be touched there. Before
					// the form's handle exists or after it is gone, nothing can be marshalled.
					if (mainForm != null && mainForm.IsHandleCreated)
						mainForm.Invoke(invoker);
					else
						invoker();
				};
				Application.Run(mainForm);
			} catch (Exception exc) {
				exceptionHandler(exc);
			}
		}
		/// <summary>
		/// Logs the exception as thrown, then unwraps one TargetInvocationException level. For
		/// example, a wrapped InvalidOperationException fills the template's placeholders with that
		/// type, its message and its stack trace.
		/// </summary>
		private static void HandleException(Exception exc) {
			Logger.Log("An unexpected exception occurred", exc);

			if (exc is TargetInvocationException && exc.InnerException != null) {
				exc = exc.InnerException;
			}

			string message = Resources.ExceptionDisplayMessage;
			message = message.Replace("$(Exception.Message)", exc.Message);
			message = message.Replace("$(Exception.Type)", exc.GetType().Name);
			message = message.Replace("$(Exception.StackTrace)", exc.StackTrace);
			MessageBox.Show(message, Resources.ExceptionDisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		#endregion
	}
}
