// Stands in for TD.SandDock (manager, document events, renderers), built on Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TD.SandDock
{
	public delegate void ActiveDocumentEventHandler(object sender, ActiveDocumentEventArgs e);

	public delegate void DocumentClosingEventHandler(object sender, DocumentClosingEventArgs e);

	/// <summary>
	/// Data of ActiveDocumentChanged: the document shown before and the one shown now (null for none).
	/// </summary>
	public class ActiveDocumentEventArgs : EventArgs
	{
		public ActiveDocumentEventArgs(DockControl dcPrevious, DockControl dcNew)
		{
			PreviousActiveDocument = dcPrevious;
			NewActiveDocument = dcNew;
		}

		public DockControl PreviousActiveDocument { get; }

		public DockControl NewActiveDocument { get; }
	}

	/// <summary>
	/// Data of DocumentClosing: the document to close; Cancel keeps it open.
	/// </summary>
	public class DocumentClosingEventArgs : CancelEventArgs
	{
		public DocumentClosingEventArgs(DockControl dcDocument)
		{
			DockControl = dcDocument;
		}

		public DockControl DockControl { get; }
	}

	/// <summary>
	/// Knows the dock containers of a form and saves or restores which window stands where.
	/// </summary>
	public class SandDockManager : Component
	{
		private readonly List<DockContainer> _arrContainers = new List<DockContainer>();

		public Form OwnerForm { get; set; }

		public Control DockSystemContainer { get; set; }

		/// <summary>
		/// Nothing to hold back: the containers lay themselves out whenever their windows change.
		/// </summary>
		public void SuspendLayout()
		{
		}

		internal void Register(DockContainer dcoContainer)
		{
			if (!_arrContainers.Contains(dcoContainer))
			{
				_arrContainers.Add(dcoContainer);
			}
		}

		internal void Unregister(DockContainer dcoContainer)
		{
			_arrContainers.Remove(dcoContainer);
		}

		/// <summary>
		/// One line per container ("C guid thickness", its expanded size across its side) and per control layout system
		/// ("L containerGuid index collapsed selectedGuid guid,guid,...") with the windows open in it.
		/// </summary>
		public string GetLayout()
		{
			StringBuilder sbLayout = new StringBuilder();
			foreach (DockContainer dcoContainer in _arrContainers)
			{
				sbLayout.AppendFormat("C {0} {1}\n", dcoContainer.Guid, dcoContainer.ExpandedThickness);
				List<ControlLayoutSystem> arrSystems = dcoContainer.ControlLayoutSystems;
				for (int i = 0; i < arrSystems.Count; i++)
				{
					ControlLayoutSystem clsSystem = arrSystems[i];
					sbLayout.AppendFormat("L {0} {1} {2} {3} {4}\n", dcoContainer.Guid, i, clsSystem.Collapsed ? 1 : 0,
						clsSystem.SelectedControl?.Guid.ToString() ?? "-",
						clsSystem.Controls.Count == 0 ? "-" : string.Join(",", clsSystem.Controls.Select(dc => dc.Guid.ToString())));
				}
			}
			return sbLayout.ToString();
		}

		/// <summary>
		/// Opens, docks, selects and collapses the windows as a GetLayout string says; windows it does not
		/// name are closed.
		/// </summary>
		public void SetLayout(string strLayout)
		{
			List<DockControl> arrClosed = _arrContainers.SelectMany(dco => dco.KnownControls).Distinct().ToList();
			foreach (string strLine in strLayout.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] arrField = strLine.Split(' ');
				DockContainer dcoContainer = _arrContainers.FirstOrDefault(dco => dco.Guid.ToString() == arrField[1]);
				if (dcoContainer == null)
				{
					continue;
				}
				if (arrField[0] == "C")
				{
					dcoContainer.ExpandedThickness = int.Parse(arrField[2]);
					continue;
				}
				ControlLayoutSystem clsSystem = dcoContainer.ControlLayoutSystems[int.Parse(arrField[2])];
				string[] arrGuids = arrField[5].Split(',');
				for (int i = 0; i < arrGuids.Length; i++)
				{
					DockControl dcWindow = arrClosed.FirstOrDefault(dc => dc.Guid.ToString() == arrGuids[i]);
					if (dcWindow != null)
					{
						dcWindow.PerformDock(clsSystem, i);
						arrClosed.Remove(dcWindow);
					}
				}
				clsSystem.SelectedControl = clsSystem.Controls.FirstOrDefault(dc => dc.Guid.ToString() == arrField[4]);
				clsSystem.Collapsed = arrField[3] == "1";
			}
			foreach (DockControl dcWindow in arrClosed)
			{
				dcWindow.Close();
			}
		}
	}
}

namespace TD.SandDock.Rendering
{
	/// <summary>
	/// The look of a container's tabs.
	/// </summary>
	public abstract class RendererBase
	{
		internal abstract TabAppearance Appearance { get; }
	}

	/// <summary>
	/// Plain tabs.
	/// </summary>
	public class WhidbeyRenderer : RendererBase
	{
		internal override TabAppearance Appearance => TabAppearance.Normal;
	}

	/// <summary>
	/// Flat button tabs.
	/// </summary>
	public class EverettRenderer : RendererBase
	{
		internal override TabAppearance Appearance => TabAppearance.FlatButtons;
	}

	/// <summary>
	/// Button tabs.
	/// </summary>
	public class Office2003Renderer : RendererBase
	{
		internal override TabAppearance Appearance => TabAppearance.Buttons;
	}
}
