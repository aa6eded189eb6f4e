// Stands in for TD.SandDock.DockControl (a dockable window or document), built on a Windows Forms Panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandDock
{
	/// <summary>
	/// A window shown as a tab of a ControlLayoutSystem, or a document of a DocumentContainer. Closed, it
	/// keeps its group and opens there again.
	/// </summary>
	public class DockControl : Panel
	{
		private string _strTabText;
		private string _strToolTipText;

		public DockControl()
		{
		}

		/// <summary>
		/// A window that shows ctlContent, with strText as its tab text.
		/// </summary>
		public DockControl(Control ctlContent, string strText)
		{
			Controls.Add(ctlContent);
			Text = strText;
		}

		/// <summary>
		/// Raised before the window closes; Cancel keeps it open.
		/// </summary>
		public event CancelEventHandler Closing;

		public Guid Guid { get; set; }

		/// <summary>
		/// Whether the caption's close button closes the window.
		/// </summary>
		public bool Closable { get; set; } = true;

		/// <summary>
		/// The tab's text; Text until set.
		/// </summary>
		public string TabText
		{
			get { return _strTabText ?? Text; }
			set
			{
				_strTabText = value;
				LayoutSystem?.UpdateTab(this);
			}
		}

		public string ToolTipText
		{
			get { return _strToolTipText; }
			set
			{
				_strToolTipText = value;
				LayoutSystem?.UpdateTab(this);
			}
		}

		public Image TabImage { get; set; }

		public Size FloatingSize { get; set; }

		/// <summary>
		/// The group the window is in, or was in last.
		/// </summary>
		public ControlLayoutSystem LayoutSystem { get; internal set; }

		public bool IsInContainer => LayoutSystem != null && LayoutSystem.Controls.Contains(this);

		/// <summary>
		/// Shows the window in its group again, expands the group and selects the window.
		/// </summary>
		public void Open()
		{
			if (LayoutSystem == null)
			{
				return;
			}
			if (!IsInContainer)
			{
				LayoutSystem.Insert(this, LayoutSystem.Controls.Count);
			}
			LayoutSystem.Collapsed = false;
			Activate();
		}

		/// <summary>
		/// Takes the window away after Closing and, for a document, DocumentClosing; either may keep it.
		/// </summary>
		public void Close()
		{
			if (!IsInContainer)
			{
				return;
			}
			CancelEventArgs e = new CancelEventArgs();
			Closing?.Invoke(this, e);
			if (e.Cancel || (LayoutSystem.Container is DocumentContainer dcoDocuments && !dcoDocuments.OnDocumentClosing(this)))
			{
				return;
			}
			LayoutSystem.Remove(this);
		}

		/// <summary>
		/// Selects the window's tab.
		/// </summary>
		public void Activate()
		{
			if (IsInContainer)
			{
				LayoutSystem.SelectedControl = this;
			}
		}

		/// <summary>
		/// Moves the window into clsTarget at the tab index.
		/// </summary>
		public void PerformDock(ControlLayoutSystem clsTarget, int nIndex)
		{
			if (IsInContainer)
			{
				LayoutSystem.Remove(this);
			}
			clsTarget.Insert(this, nIndex);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			LayoutSystem?.UpdateTab(this);
		}
	}
}
