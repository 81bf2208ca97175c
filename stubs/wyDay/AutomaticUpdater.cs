// Stand-in for wyDay.Controls.AutomaticUpdater: there is no update server here, so every check ends in CheckingFailed.
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace wyDay.Controls
{
	public class AutomaticUpdater : Control, ISupportInitialize
	{
		public AutomaticUpdater()
		{
			// The control only shows while a check or download runs; neither ever does here.
			Visible = false;
		}

		public Form ContainerForm { get; set; }

		public string wyUpdateCommandline { get; set; }

		public event EventHandler UpToDate;
		public event EventHandler ReadyToBeInstalled;
		public event EventHandler CheckingFailed;
		public event EventHandler DownloadingOrExtractingFailed;

		/// <summary>
		/// Starts a check and returns true. The outcome comes later as an event on the caller's
		/// UI thread: with no update server to ask, it is always CheckingFailed.
		/// </summary>
		public bool ForceCheckForUpdate(bool recheck)
		{
			SynchronizationContext context = SynchronizationContext.Current;
			SendOrPostCallback fail = state => CheckingFailed?.Invoke(this, EventArgs.Empty);
			if (context != null)
				context.Post(fail, null);
			else if (ContainerForm != null && ContainerForm.IsHandleCreated)
				ContainerForm.BeginInvoke(new Action(() => fail(null)));
			else
				ThreadPool.QueueUserWorkItem(state => fail(state));
			return true;
		}

		public void BeginInit() { }

		public void EndInit() { }
	}
}
