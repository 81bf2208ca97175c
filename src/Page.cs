/*
 * A borderless form with TopLevel off, so it must be placed inside a parent control rather than
 * shown as its own window. When first shown it records the UI thread's synchronization context so
 * subclasses can queue work back onto that thread through PostInvoke. It asks its host to switch
 * pages by raising ChangePage, and its page-counter properties pass straight through to the docked
 * StyledPageCounter.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Ralnelix
{
	public class Page : Form
	{
		/// <summary>
		/// Null until the first Shown event; PostInvoke depends on it being set.
		/// </summary>
		private SynchronizationContext uiCtx;
		private IContainer components = null;
		protected StyledPageCounter pageCounter;
		public event EventHandler<ChangePageEventArgs> ChangePage;

		public Page()
		{
			InitializeComponent();
			TopLevel = false;
			BackColor = Style.PageBackColor;
			Shown += OnPageShown;
		}

		private void OnPageShown(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<object, EventArgs>(OnPageShown));
				return;
			}

			if (uiCtx == null)
			{
				uiCtx = SynchronizationContext.Current;
			}

			// Unsubscribing makes the capture happen once per page instance.
			Shown -= OnPageShown;
		}

		protected void PostInvoke(Delegate func, params object[] args)
		{
			// Post queues the call and returns at once; args travels as one state object and is
			// cast back to an array for DynamicInvoke.
			uiCtx.Post((innerArgs) =>
			{
				func.DynamicInvoke(innerArgs as object[]);
			}, args);
		}

		protected virtual void RequestPageChange(Page NextPage)
		{
			ChangePage?.Invoke(this, new ChangePageEventArgs(NextPage));
		}

		[DefaultValue(false)]
		[Category("Appearance")]
		public bool ShowPageCounter
		{
			get { return pageCounter.Visible; }
			set { pageCounter.Visible = value; }
		}

		[Category("Appearance")]
		public int TotalPages
		{
			get { return pageCounter.TotalPages; }
			set { pageCounter.TotalPages = value; }
		}

		[Category("Appearance")]
		public int CurrentPage
		{
			get { return pageCounter.CurrentPage; }
			set { pageCounter.CurrentPage = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			pageCounter = new StyledPageCounter();
			SuspendLayout();
			// 
			// pageCounter
			// 
			pageCounter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pageCounter.Dock = DockStyle.Bottom;
			pageCounter.Location = new System.Drawing.Point(0, 748);
			pageCounter.Name = "pageCounter";
			pageCounter.Size = new System.Drawing.Size(1027, 0);
			pageCounter.TabIndex = 0;
			pageCounter.TotalPages = 0;
			pageCounter.Visible = false;
			// 
			// Page
			// 
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new System.Drawing.Size(1027, 748);
            ControlBox = false;
            Controls.Add(pageCounter);
			DoubleBuffered = true;
			FormBorderStyle = FormBorderStyle.None;
			MinimumSize = new System.Drawing.Size(1027, 748);
			Name = "Page";
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}

		public class ChangePageEventArgs : EventArgs
		{
			public ChangePageEventArgs(Page NextPage)
			{
				// A null target is rejected here, so ChangePage handlers can use NextPage without
				// checking.
				this.NextPage = NextPage ?? throw new ArgumentNullException("NextPage");
			}

			public Page NextPage { get; }
		}
	}
}
