#region Used namespaces

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Dundas.Gauges.WinControl;


#endregion

namespace Dundas.Gauges.Wizard
{
    //=================================================================
    // Class GaugeElementBrowser
    //
    // A tree-view control that enumerates collections of gauge elements
    //      according to element type. A specified GaugeContainer object is
    //      used to compile the tree enumeration. The control allows
    //      for adding, renaming and deleting of the relevant elements.
    internal class GaugeElementBrowser : UserControl
    {
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.TreeView elementTreeView;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabelHelp;
        private System.Windows.Forms.LinkLabel linkLabelDelete;
        private System.Windows.Forms.LinkLabel linkLabelNew;
        private System.ComponentModel.IContainer components;
		
        private System.Type	m_Type = null;
		private int m_selectableImageMinIndex = 0;

		#region Constructor / Destructor

		public GaugeElementBrowser()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			#region Member initialization

			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GaugeElementBrowser));
			this.panel2 = new System.Windows.Forms.Panel();
			this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
			this.linkLabelNew = new System.Windows.Forms.LinkLabel();
			this.elementTreeView = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel2.SuspendLayout();
			this.SuspendLayout();

			#endregion
			#region Control Initializations

			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.linkLabelHelp,
																				 this.pictureBox1,
																				 this.linkLabelDelete,
																				 this.linkLabelNew});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 304);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(304, 24);
			this.panel2.TabIndex = 1;
			// 
			// linkLabelDelete
			// 
			this.linkLabelDelete.Location = new System.Drawing.Point(48, 3);
			this.linkLabelDelete.Name = "linkLabelDelete";
			this.linkLabelDelete.Size = new System.Drawing.Size(48, 23);
			this.linkLabelDelete.TabIndex = 1;
			this.linkLabelDelete.TabStop = true;
			this.linkLabelDelete.Text = "Delete";
			this.linkLabelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDelete_LinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(288, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(12, 12);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			pictureBox1.Click +=new EventHandler(pictureBox1_Click);
			// 
			// linkLabelNew
			// 
			this.linkLabelNew.Location = new System.Drawing.Point(8, 3);
			this.linkLabelNew.Name = "linkLabelNew";
			this.linkLabelNew.Size = new System.Drawing.Size(40, 23);
			this.linkLabelNew.TabIndex = 0;
			this.linkLabelNew.TabStop = true;
			this.linkLabelNew.Text = "New";
			this.linkLabelNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelNew_LinkClicked);
			// 
			// linkLabelHelp
			// 
			this.linkLabelHelp.Location = new System.Drawing.Point(101, 3);
			this.linkLabelHelp.Name = "linkLabelHelp";
			this.linkLabelHelp.Size = new System.Drawing.Size(48, 23);
			this.linkLabelHelp.TabIndex = 3;
			this.linkLabelHelp.TabStop = true;
			this.linkLabelHelp.Text = "Help";
			this.linkLabelHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHelp_LinkClicked);
			// 
			// elementTreeView
			// 
			this.elementTreeView.BackColor = System.Drawing.Color.AliceBlue;
			this.elementTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.elementTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.elementTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.elementTreeView.ForeColor = System.Drawing.Color.MidnightBlue;
			this.elementTreeView.ImageList = this.imageList1;
			this.elementTreeView.LabelEdit = true;
			this.elementTreeView.Name = "elementTreeView";
			this.elementTreeView.Size = new System.Drawing.Size(304, 304);
			this.elementTreeView.TabIndex = 0;
			elementTreeView.KeyDown +=new KeyEventHandler(elementTreeView_KeyDown);

			this.elementTreeView.DoubleClick += new System.EventHandler(this.elementTreeView_DoubleClick);
			this.elementTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.elementTreeView_AfterSelect);
			this.elementTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.elementTreeView_AfterLabelEdit);
			this.elementTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.elementTreeView_BeforeLabelEdit);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			// 
			// GaugeElementBrowser
			// 
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.elementTreeView,
																		  this.panel2});
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "GaugeElementBrowser";
			this.Size = new System.Drawing.Size(304, 328);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

			#endregion
		}

		#endregion
		#region User methods

		// Show element browser
		public void ShowBrowser(GaugeContainer gaugeContainer, Type type, ArrayList selection)
		{
			if( type == null )
				throw( new ArgumentNullException("type"));

			if( this.elementTreeView.Nodes.Count == 0 ||  this.m_Type != type)
			{
				this.PopulateTreeView(gaugeContainer, type);
				this.m_Type = type;
				selection = null;
			}

			// Try to select the elements
			this.ShowBrowserInternal(gaugeContainer, type, selection);

			// Update buttons
			this.elementTreeView_AfterSelect(this.elementTreeView,new TreeViewEventArgs(this.elementTreeView.SelectedNode));
            
			// Show this browser
			this.Visible = true;

			// Give the tree view the focus
			this.elementTreeView.Focus();
		}
        
        // Hide element browser
		public void HideBrowser()
		{
			this.Visible = false;
		}


		// Try to show some default element
		private void ShowBrowserInternal(GaugeContainer gaugeContainer, Type type, ArrayList selection)
		{
			bool bFound = false;
			
			// First try to select one of the elements
			if( selection != null && selection.Count > 0)
			{
				int itemNumber = 0;
				this.SelectNode( this.elementTreeView.Nodes, selection, ref itemNumber );
				bFound = (itemNumber > 0);
			}  

			// Nope, can't work, try to find some other element and select it
			if( !bFound )
			{
				ArrayList defaultElement = this.GetDefaultElement(gaugeContainer, type);
				if( defaultElement != null && defaultElement.Count > 0 )
					this.ShowBrowserInternal(gaugeContainer, type, defaultElement);
			}

		}

		// Check each node if its Tag value is in the selection
		private void SelectNode(TreeNodeCollection nodes, ArrayList selection, ref int itemNumber)
		{
			foreach(TreeNode node in nodes)
			{
				// Check if it is type equal
				if( node.Tag != null )
				{
					if( selection.Count == 1)
					{
						if( selection[0] == node.Tag )
						{
							node.TreeView.SelectedNode = node;
							++itemNumber;
							break;
						}
					} 
					else
					{
						if( node.Tag is System.Collections.ArrayList)
						{
							System.Collections.ArrayList nodeColl = (System.Collections.ArrayList)node.Tag;

							if( nodeColl.Count == selection.Count )
							{
								int j=0;
								bool found = true;
								foreach( object obj in nodeColl )
								{
									if( selection[j] != obj )
										found = false;
									++j;
								}
								if( found )
								{
									node.TreeView.SelectedNode = node;
									++itemNumber;
									break;
								}

							}
						}
                    
					}
				}

				// Check children nodes
				this.SelectNode(node.Nodes, selection, ref itemNumber);
			}                
        
        }

		#endregion
		#region Default gauge element generation

		// Get the first element of the specified type
		public ArrayList GetDefaultElement(GaugeContainer gaugeContainer, Type type)
		{
			ArrayList elems = new ArrayList();

			// Check if it is scale
			if( type == typeof(ScaleBase))
			{
				// Try to get circular scale
				foreach(CircularGauge g in gaugeContainer.CircularGauges)
				{
					if( g.Scales.Count > 0 )
					{
						elems.Add( g.Scales[0] );
						break;
					}
				}

				// Nope, try linear scale
				if( elems.Count == 0 )
				{
					foreach(LinearGauge g in gaugeContainer.LinearGauges)
					{
						if( g.Scales.Count > 0 )
						{
							elems.Add( g.Scales[0] );
							break;
						}
					}
				}
			}
			// Check if it is knob
			else if( type == typeof(Knob))
			{
				// Try to get circular knob
				foreach(CircularGauge g in gaugeContainer.CircularGauges)
				{
					if( g.Knobs.Count > 0 )
					{
						elems.Add( g.Knobs[0] );
						break;
					}
				}
			}
			// Check if it is pointer
			else if( type == typeof(PointerBase))
			{
				// Try to get circular pointer
				foreach(CircularGauge g in gaugeContainer.CircularGauges)
				{
					if( g.Pointers.Count > 0 )
					{
						elems.Add( g.Pointers[0] );
						break;
					}
				}

				// Nope, try linear pointer
				if( elems.Count == 0 )
				{
					foreach(LinearGauge g in gaugeContainer.LinearGauges)
					{
						if( g.Pointers.Count > 0 )
						{
							elems.Add( g.Pointers[0] );
							break;
						}
					}
				}
			}
			// Check if it is range
			else if( type == typeof(RangeBase))
			{
				// Try to get circular range
				foreach(CircularGauge g in gaugeContainer.CircularGauges)
				{
					if( g.Ranges.Count > 0 )
					{
						elems.Add( g.Ranges[0] );
						break;
					}
				}

				// Nope, try linear range
				if( elems.Count == 0 )
				{
					foreach(LinearGauge g in gaugeContainer.LinearGauges)
					{
						if( g.Ranges.Count > 0 )
						{
							elems.Add( g.Ranges[0] );
							break;
						}
					}
				}
			}
			// Check if it is gauge
			else if( type == typeof(GaugeBase))
			{
				// Try to get circular gauge
				if( gaugeContainer.CircularGauges.Count > 0 )
					elems.Add( gaugeContainer.CircularGauges[0] );

				// Nope, try linear gauge
				if( elems.Count == 0 )
				{
					if( gaugeContainer.LinearGauges.Count > 0 )
						elems.Add( gaugeContainer.LinearGauges[0] );
				}
			}
			// Check if it is label
			else if( type == typeof(GaugeLabel))
			{
				if( gaugeContainer.Labels.Count > 0 )
					elems.Add( gaugeContainer.Labels[0] );
			}
			// Check if it is numeric indicator
			else if( type == typeof(NumericIndicator))
			{
				if( gaugeContainer.NumericIndicators.Count > 0 )
					elems.Add( gaugeContainer.NumericIndicators[0] );
			}
			// Check if it is state indicator
			else if( type == typeof(StateIndicator))
			{
				if( gaugeContainer.StateIndicators.Count > 0 )
					elems.Add( gaugeContainer.StateIndicators[0] );
			}
			// Check if it is InputValue
			else if( type == typeof(InputValue))
			{
				if( gaugeContainer.Values.Count > 0 )
					elems.Add( gaugeContainer.Values[0] );
			}
            else
			{
				throw( new InvalidOperationException("Element of this type can not be selected."));
			}

			return elems;
		}
		#endregion 
		#region Tree view event handlers

		// Populate tree view
		private void PopulateTreeView(GaugeContainer gaugeContainer, Type type)
		{
			// Disable update
			this.elementTreeView.BeginUpdate();

			// Remove all nodes
			this.elementTreeView.Nodes.Clear();

			// Check if it is scale
			if( type == typeof(ScaleBase))
			{
				this.PopulateScale(gaugeContainer);
			}
			// Check if it is knob
			else if( type == typeof(Knob))
			{
				this.PopulateKnob(gaugeContainer);
			}
			// Check if it is pointer
			else if( type == typeof(PointerBase))
			{
				this.PopulateElement(gaugeContainer);
			}
			// Check if it is range
			else if( type == typeof(RangeBase))
			{
				this.PopulateRange(gaugeContainer);
			}
			// Check if it is gauge
			else if( type == typeof(GaugeBase))
			{
				this.PopulateGauge(gaugeContainer);
			}
			// Check if it is label
			else if( type == typeof(GaugeLabel))
			{
				this.PopulateLabel(gaugeContainer);
			}
			// Check if it is numeric indicator
			else if( type == typeof(NumericIndicator))
			{
				this.PopulateNumericIndicator(gaugeContainer);
			}
			// Check if it is state indicator
			else if( type == typeof(StateIndicator))
			{
				this.PopulateStateIndicator(gaugeContainer);
			}
			// Check if it is InputValue
			else if( type == typeof(InputValue))
			{
				this.PopulateInputValue(gaugeContainer);
			}
			// Unknown type of the element
			else
			{
				throw( new InvalidOperationException("Element of this type can not be selected."));
			}

			// Expand all nodes
			this.elementTreeView.ExpandAll();

			// Enable update
			this.elementTreeView.EndUpdate();			
		}


		#region Scale, pointers, ranges and knobs

		// Populate all gauge scales 
		private void PopulateScale(GaugeContainer gaugeContainer)
		{
			// Name mapping
            //  0: folder icon, for circular gauges
            //  1: folder icon, for linear gauges
            //  2: gauge icon, for circular gauges
            //  3: gauge icon, for linear gauges
            //  4: circular scale icon
            //  5: linear scale icon
			this.m_selectableImageMinIndex = 4;

			// Add circular gauges
			TreeNode nodeCircularGauges = new TreeNode("Circular Gauges", 0,0);
			this.elementTreeView.Nodes.Add( nodeCircularGauges );
			foreach(CircularGauge g in gaugeContainer.CircularGauges)
			{
				TreeNode nodeGauge = new TreeNode(g.Name, 2, 2);
				nodeGauge.Tag = g.Scales;
				nodeCircularGauges.Nodes.Add( nodeGauge );

				// Add circular scales
				ArrayList subArray = new ArrayList();
				foreach(ScaleBase s in g.Scales)
				{
					TreeNode node = new TreeNode(s.Name, 4,4);
					node.Tag = s;
					subArray.Add(s);
					nodeGauge.Nodes.Add(node);
				}
				if( subArray.Count > 1)
				{
					TreeNode subNode = new TreeNode("* each of them *", 4, 4);
					nodeGauge.Nodes.Insert(0, subNode);
					subNode.Tag = subArray;
				}
			}

			// Add linear gauges
			TreeNode nodeLinearGauges = new TreeNode("Linear Gauges", 1,1);
			this.elementTreeView.Nodes.Add( nodeLinearGauges );
			foreach(LinearGauge g in gaugeContainer.LinearGauges)
			{
				TreeNode nodeGauge = new TreeNode(g.Name, 3, 3);
				nodeGauge.Tag = g.Scales;
				nodeLinearGauges.Nodes.Add( nodeGauge );

				// Add linear scales
				ArrayList subArray = new ArrayList();
				foreach(ScaleBase s in g.Scales)
				{
					TreeNode node = new TreeNode(s.Name, 5,5);
					node.Tag = s;
					subArray.Add(s);
					nodeGauge.Nodes.Add(node);
				}
				if( subArray.Count > 1)
				{
					TreeNode subNode = new TreeNode("* each of them *", 5, 5);
					nodeGauge.Nodes.Insert(0, subNode);
					subNode.Tag = subArray;
				}
			}

		}

		// Populate all gauge pointers 
		private void PopulateElement(GaugeContainer gaugeContainer)
		{
            // Name mapping
            //  0: folder icon, for circular gauges
            //  1: folder icon, for linear gauges
            //  2: gauge icon, for circular gauges
            //  3: gauge icon, for linear gauges
            //  6: circular pointers icon
            //  7: linear pointers icon
			this.m_selectableImageMinIndex = 6;

			// Add circular gauges
			TreeNode nodeCircularGauges = new TreeNode("Circular Gauges", 0,0);
			this.elementTreeView.Nodes.Add( nodeCircularGauges );
			foreach(CircularGauge g in gaugeContainer.CircularGauges)
			{
				TreeNode nodeGauge = new TreeNode(g.Name, 2, 2);
				nodeGauge.Tag = g.Pointers;
				nodeCircularGauges.Nodes.Add( nodeGauge );

				// Add circular pointers
				ArrayList subArray = new ArrayList();
				foreach(PointerBase s in g.Pointers)
				{
					TreeNode node = new TreeNode(s.Name, 6,6);
					node.Tag = s;
					subArray.Add(s);
					nodeGauge.Nodes.Add(node);
				}
				if( subArray.Count > 1)
				{
					TreeNode subNode = new TreeNode("* each of them *", 6, 6);
					nodeGauge.Nodes.Insert(0, subNode);
					subNode.Tag = subArray;
				}
			}

			// Add linear gauges
			TreeNode nodeLinearGauges = new TreeNode("Linear Gauges", 1,1);
			this.elementTreeView.Nodes.Add( nodeLinearGauges );
			foreach(LinearGauge g in gaugeContainer.LinearGauges)
			{
				TreeNode nodeGauge = new TreeNode(g.Name, 3, 3);
				nodeGauge.Tag = g.Pointers;
				nodeLinearGauges.Nodes.Add( nodeGauge );

				// Add linear pointers
				ArrayList subArray = new ArrayList();
				foreach(PointerBase s in g.Pointers)
				{
					TreeNode node = new TreeNode(s.Name, 7,7);
					node.Tag = s;
					subArray.Add(s);
					nodeGauge.Nodes.Add(node);
				}
				if( subArray.Count > 1)
				{
					TreeNode subNode = new TreeNode("* each of them *", 7, 7);
					nodeGauge.Nodes.Insert(0, subNode);
					subNode.Tag = subArray;
				}
			}

		}

		// Populate all gauge knobs
		private void PopulateKnob(GaugeContainer gaugeContainer)
		{
            // Name mapping
            //  0: folder icon, for circular gauges
            //  1: folder icon, for linear gauges
            //  2: gauge icon, for circular gauges
            // 18: circular knobs icon
			this.m_selectableImageMinIndex = 18;

			// Add circular gauges
			TreeNode nodeCircularGauges = new TreeNode("Circular Gauges", 0,0);
			this.elementTreeView.Nodes.Add( nodeCircularGauges );
			foreach(CircularGauge g in gaugeContainer.CircularGauges)
			{
				TreeNode nodeGauge = new TreeNode(g.Name, 2, 2);
				nodeGauge.Tag = g.Knobs;
				nodeCircularGauges.Nodes.Add( nodeGauge );

				// Add knobs
				ArrayList subArray = new ArrayList();
				foreach(Knob s in g.Knobs)
				{
					TreeNode node = new TreeNode(s.Name, 18, 18);
					node.Tag = s;
					subArray.Add(s);
					nodeGauge.Nodes.Add(node);
				}
				if( subArray.Count > 1)
				{
					TreeNode subNode = new TreeNode("* each of them *", 18, 18);
					nodeGauge.Nodes.Insert(0, subNode);
					subNode.Tag = subArray;
				}
			}
		}

		// Populate all gauge ranges 
		private void PopulateRange(GaugeContainer gaugeContainer)
		{
            // Name mapping
            //  0: folder icon, for circular gauges
            //  1: folder icon, for linear gauges
            //  2: gauge icon, for circular gauges
            //  3: gauge icon, for linear gauges
            //  8: circular ranges icon
            //  9: linear ranges icon
			this.m_selectableImageMinIndex = 8;

			// Add circular gauges
			TreeNode nodeCircularGauges = new TreeNode("Circular Gauges", 0,0);
			this.elementTreeView.Nodes.Add( nodeCircularGauges );
			foreach(CircularGauge g in gaugeContainer.CircularGauges)
			{
				TreeNode nodeGauge = new TreeNode(g.Name, 2, 2);
				nodeGauge.Tag = g.Ranges;
				nodeCircularGauges.Nodes.Add( nodeGauge );

				// Add circular ranges
				ArrayList subArray = new ArrayList();
				foreach(RangeBase s in g.Ranges)
				{
					TreeNode node = new TreeNode(s.Name, 8,8);
					node.Tag = s;
					subArray.Add(s);
					nodeGauge.Nodes.Add(node);
				}
				if( subArray.Count > 1)
				{
					TreeNode subNode = new TreeNode("* each of them *", 8, 8);
					nodeGauge.Nodes.Insert(0, subNode);
					subNode.Tag = subArray;
				}
			}

			// Add linear gauges
			TreeNode nodeLinearGauges = new TreeNode("Linear Gauges", 1,1);
			this.elementTreeView.Nodes.Add( nodeLinearGauges );
			foreach(LinearGauge g in gaugeContainer.LinearGauges)
			{
				TreeNode nodeGauge = new TreeNode(g.Name, 3, 3);
				nodeGauge.Tag = g.Ranges;
				nodeLinearGauges.Nodes.Add( nodeGauge );

				// Add linear ranges
				ArrayList subArray = new ArrayList();
				foreach(RangeBase s in g.Ranges)
				{
					TreeNode node = new TreeNode(s.Name, 9,9);
					node.Tag = s;
					subArray.Add(s);
					nodeGauge.Nodes.Add(node);
				}
				if( subArray.Count > 1)
				{
					TreeNode subNode = new TreeNode("* each of them *", 9, 9);
					nodeGauge.Nodes.Insert(0, subNode);
					subNode.Tag = subArray;
				}
			}
		}
		#endregion
		#region Gauge, Label, Numeric, State, Input

		// Populate all gauges of the container
		private void PopulateGauge(GaugeContainer gaugeContainer)
		{
            // Name mapping
            //  0: folder icon, for circular gauges
            //  1: folder icon, for linear gauges
            //  2: gauge icon, for circular gauges
            //  3: gauge icon, for linear gauges
			this.m_selectableImageMinIndex = 2;

			// Add circular gauges
			TreeNode nodeCircularGauges = new TreeNode("Circular Gauges", 0,0);
			nodeCircularGauges.Tag = gaugeContainer.CircularGauges;
			this.elementTreeView.Nodes.Add( nodeCircularGauges );
			foreach(CircularGauge g in gaugeContainer.CircularGauges)
			{
				TreeNode node = new TreeNode(g.Name, 2, 2);
				node.Tag = g;
				nodeCircularGauges.Nodes.Add(node);
			}

			// Add linear gauges
			TreeNode nodeLinearGauges = new TreeNode("Linear Gauges", 1,1);
			nodeLinearGauges.Tag = gaugeContainer.LinearGauges;
			this.elementTreeView.Nodes.Add( nodeLinearGauges );
			foreach(LinearGauge g in gaugeContainer.LinearGauges)
			{
				TreeNode node = new TreeNode(g.Name, 3, 3);
				node.Tag = g;
				nodeLinearGauges.Nodes.Add(node);
			}

		}

		// Populate all gauge container labels
		private void PopulateLabel(GaugeContainer gaugeContainer)
		{
			// Name mapping
			// 10: folder icon
			// 11: label icon
			this.m_selectableImageMinIndex = 11;

            ArrayList allLabels = new ArrayList();

			// Add labels
			TreeNode nodeGauges = new TreeNode("Labels", 10,10);
			nodeGauges.Tag = gaugeContainer.Labels;
			this.elementTreeView.Nodes.Add( nodeGauges );
			foreach(GaugeLabel g in gaugeContainer.Labels)
			{
				TreeNode node = new TreeNode(g.Name, 11, 11);
				node.Tag = g;
				allLabels.Add(g);
				nodeGauges.Nodes.Add(node);
			}
			// Add new entry for all labels
			if( allLabels.Count > 1)
			{
				TreeNode subNode = new TreeNode("* all labels *", 11, 11);
				nodeGauges.Nodes.Insert(0, subNode);
				subNode.Tag = allLabels;
			}
		}

		// Populate all gauge container numeric indicators
		private void PopulateNumericIndicator(GaugeContainer gaugeContainer)
		{
            // Name mapping
            // 12: folder icon
            // 13: numeric indicator icon
			this.m_selectableImageMinIndex = 13;

			ArrayList allIndicators = new ArrayList();

			// Add numeric indicators
			TreeNode nodeGauges = new TreeNode("Numeric Indicators", 12,12);
			nodeGauges.Tag = gaugeContainer.NumericIndicators;
			this.elementTreeView.Nodes.Add( nodeGauges );
			foreach(NumericIndicator g in gaugeContainer.NumericIndicators)
			{
				TreeNode node = new TreeNode(g.Name, 13, 13);
				node.Tag = g;
				allIndicators.Add(g);
				nodeGauges.Nodes.Add(node);
			}
			// Add new entry for all numeric indicators
			if( allIndicators.Count > 1)
			{
				TreeNode subNode = new TreeNode("* all numeric indicators *", 13, 13);
				nodeGauges.Nodes.Insert(0, subNode);
				subNode.Tag = allIndicators;
			}

		}

		// Populate all gauge container state indicators
		private void PopulateStateIndicator(GaugeContainer gaugeContainer)
		{
            // Name mapping
            // 14: folder icon
            // 15: state indicator icon
			this.m_selectableImageMinIndex = 15;

			ArrayList allIndicators = new ArrayList();

			// Add state indicators
			TreeNode nodeGauges = new TreeNode("State Indicators", 14,14);
			nodeGauges.Tag = gaugeContainer.StateIndicators;
			this.elementTreeView.Nodes.Add( nodeGauges );
			foreach(StateIndicator g in gaugeContainer.StateIndicators)
			{
				TreeNode node = new TreeNode(g.Name, 15, 15);
				node.Tag = g;
				allIndicators.Add(g);
				nodeGauges.Nodes.Add(node);
			}
			// Add new entry for all state indicators
			if( allIndicators.Count > 1)
			{
				TreeNode subNode = new TreeNode("* all state indicators *", 15, 15);
				nodeGauges.Nodes.Insert(0, subNode);
				subNode.Tag = allIndicators;
			}
		}

		// Populate all gauge container input values
		private void PopulateInputValue(GaugeContainer gaugeContainer)
		{
            // Name mapping
            // 16: folder icon
            // 17: input value icon
			this.m_selectableImageMinIndex = 17;

			// Add input values
			TreeNode nodeInputValues = new TreeNode("Input Values", 16,16);
			nodeInputValues.Tag = gaugeContainer.Values;
			this.elementTreeView.Nodes.Add( nodeInputValues );
			foreach(InputValue val in gaugeContainer.Values)
			{
				TreeNode node = new TreeNode(val.Name, 17, 17);
				node.Tag = val;
				nodeInputValues.Nodes.Add(node);
			}
		}

		#endregion
        #region Tree view buttons
        // Insert new object
        private void linkLabelNew_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            NamedCollection coll = null;
            TreeNode insertNode = null;

            if( elementTreeView.SelectedNode.Tag is NamedCollection )
            {
                coll = (NamedCollection)elementTreeView.SelectedNode.Tag;
                insertNode = elementTreeView.SelectedNode;
            }
            else if( elementTreeView.SelectedNode!= null &&
                     elementTreeView.SelectedNode.Parent != null &&
                     elementTreeView.SelectedNode.Parent.Tag is NamedCollection)
            {
                coll = (NamedCollection)elementTreeView.SelectedNode.Parent.Tag;
                insertNode = elementTreeView.SelectedNode.Parent;
            }

            // Create new collection object
            if( coll != null ) 
            {
                // Name of the new object
                string objectName = "";
                try
                {
                    // Get element type, new name property and new name method
                    PropertyInfo itemProp = coll.GetType().GetProperty("Item");
                    ConstructorInfo itemConstructor = null;
                    if( itemProp != null)
                    {
                        itemConstructor = itemProp.PropertyType.GetConstructor(System.Type.EmptyTypes);
                        if( itemConstructor != null)
                        {
                            // Create new object
                            object newObject = itemConstructor.Invoke(null);

				            // Generate and set the name of the gauge									
				            MethodInfo nameMethod = coll.GetType().GetMethod("NewName", new System.Type[] { itemProp.PropertyType });
				            if (nameMethod!= null)
				            {
					            nameMethod.Invoke(coll, new object[] {newObject});
					            PropertyInfo namePropInfo = newObject.GetType().GetProperty("Name");
					            if( namePropInfo != null )
                                    objectName = (string)namePropInfo.GetValue(newObject, null);
				            }

                            // Create additional objects
                            if( newObject is CircularGauge)
                            {
                                CircularGauge gauge = (CircularGauge)newObject;
                                CircularScale scale = new CircularScale();
                                CircularPointer ptr = new CircularPointer();
                                gauge.Scales.Add(scale);
                                gauge.Pointers.Add(ptr);
                            }
                            else if( newObject is LinearGauge)
                            {
                                LinearGauge gauge = (LinearGauge)newObject;
                                LinearScale scale = new LinearScale();
                                LinearPointer ptr = new LinearPointer();
                                gauge.Scales.Add(scale);
                                gauge.Pointers.Add(ptr);
                            }
                            
                            // Determine the image type
                            int imageIndex = this.m_selectableImageMinIndex;
                            if( coll.GetType().ToString().IndexOf("Linear") >= 0)
                                ++imageIndex;

                            // Add new node to the tree and select it
                            TreeNode newNode = new TreeNode(objectName, imageIndex, imageIndex);
                            newNode.Tag = newObject;
                            insertNode.Nodes.Add( newNode );
                            elementTreeView.SelectedNode = newNode;
                        }
                    }
                }
                catch
                {
                    // Show message that node could not be added
                    MessageBox.Show(this, "This type of object could not be created.\n\n" +
                        "Only Gauges, Scales, Pointers, Ranges, Knobs, Labels and Indicators could be created.", "Dundas Gauges", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            elementTreeView.Focus();
        }


        // Start editing element
        private void linkLabelHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Start editing
            if( elementTreeView.SelectedNode != null && 
                elementTreeView.SelectedNode.Tag != null &&
                elementTreeView.SelectedNode.Nodes.Count == 0)
                elementTreeView.SelectedNode.BeginEdit();
        }

        // Do not allow editing of certain objects
		private void elementTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
            // Do not edit non-element
            if( e.Node.Tag == null || 
                e.Node.Tag is ArrayList || 
                e.Node.Nodes.Count > 0)
                e.CancelEdit = true;
		}

        // Edit element
		private void elementTreeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			bool labelChanged = false;

			// Edit item
			if( e.Node.Tag != null )
			{
				PropertyInfo nameProperty = e.Node.Tag.GetType().GetProperty("Name");
				if( nameProperty != null )
				{
					// Change the name
					try
					{
						string oldName = (string)nameProperty.GetValue(e.Node.Tag, null);
						if( e.Label != null && 
							oldName != e.Label )
						{
							nameProperty.SetValue(e.Node.Tag, e.Label, null);
							labelChanged = true;

							ArrayList selectedItems = new ArrayList();
							selectedItems.Add( e.Node.Tag );
							((AlriTorForm)this.FindForm()).SelectItems(selectedItems);
						}
					}
					catch
					{
						MessageBox.Show(this, "New item name is not valid. It should be unique, have at least " +
							"1 character and should not contain '.', ',', '/', ';', '|', " +
							"'(', ')', '{', '}' characters.", "Dundas Gauges", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			if( !labelChanged )
				e.CancelEdit = true;
		}
        
        // Delete object
		private void linkLabelDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            // Make sure that object should be deleted
			if( elementTreeView.SelectedNode != null && 
				elementTreeView.SelectedNode.Tag != null &&
				elementTreeView.SelectedNode.Nodes.Count == 0 &&
				MessageBox.Show( this, "Are you sure that you want to delete this item?", "Dundas Gauges", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes &&
				elementTreeView.SelectedNode.Parent != null && 
				elementTreeView.SelectedNode.Parent.Tag != null &&
				elementTreeView.SelectedNode.Parent.Tag is NamedCollection)
			{
				// Get collection in which to delete the object
				NamedCollection coll = (NamedCollection)elementTreeView.SelectedNode.Parent.Tag;
				
				// Find and delete the object from the container
				bool found = false;
				if( elementTreeView.SelectedNode.Tag is ArrayList)
				{
					foreach(object o in (ArrayList)elementTreeView.SelectedNode.Tag)
					{
						// Find the object in the collection
						int index = coll.IndexOf( o );
						if( index >= 0 )
						{
							coll.RemoveAt( index );
							found = true;
						}
					}
				}
				else
				{
					int index = coll.IndexOf( elementTreeView.SelectedNode.Tag );
					if( index >= 0 )
					{
						coll.RemoveAt( index );
						found = true;
					}
				}
				
                // Some object was deleted
				if( found )
				{
					// Select some node, if this node will be last in the collection
					TreeNode deletedNode = elementTreeView.SelectedNode;
					// A group's elements are deleted with it, so their nodes go too
					if( deletedNode.Tag is ArrayList )
						foreach( TreeNode node in new ArrayList(deletedNode.Parent.Nodes) )
							if( ((ArrayList)deletedNode.Tag).Contains(node.Tag) )
								node.Remove();
                    if( deletedNode.PrevNode != null)
                    {
                        if( deletedNode.PrevNode.Tag != null && 
                            deletedNode.PrevNode.Tag is ArrayList)
                        {
                            this.elementTreeView.SelectedNode = deletedNode.Parent;
                            deletedNode.PrevNode.Remove();
                        }
                        else
                            this.elementTreeView.SelectedNode = deletedNode.PrevNode;
                    }
                    else if( deletedNode.NextNode != null)
                        this.elementTreeView.SelectedNode = deletedNode.NextNode;
                    else
                        this.elementTreeView.SelectedNode = deletedNode.Parent;

					// Delete the node from the tree
					bool deleteParent = (deletedNode.Parent.Nodes.Count == 1);
					deletedNode.Remove();
					if( deleteParent )
					{
						ArrayList selectedItems = new ArrayList();
						((AlriTorForm)this.FindForm()).SelectItems(selectedItems);
					}
				}
			}
			this.elementTreeView.Focus();
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
            this.HideBrowser();
		}

		#endregion
        #region Other event handlers

		// Tree view event
		private void elementTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Check which buttons should be enabled
			bool newButtonEnable = false;
			bool deleteButtonEnable = false;
			bool helpButtonEnable = false;

			if( this.elementTreeView.SelectedNode != null &&
				this.elementTreeView.SelectedNode.Tag != null )
			{
				// Enable adding new elements
				newButtonEnable = true;

				// Allow delete and update
				if( this.elementTreeView.SelectedNode.Nodes.Count == 0 && 
					this.elementTreeView.SelectedNode.ImageIndex >= this.m_selectableImageMinIndex)
				{
					deleteButtonEnable = true;
					
					// Set selected item
					ArrayList selectedItems = null;

					// Check if multiple items are selected
					if( this.elementTreeView.SelectedNode.Tag is ArrayList)
						selectedItems = (ArrayList)this.elementTreeView.SelectedNode.Tag;
					else
					{
						// One item is selected - enable editing
						helpButtonEnable = true;
						selectedItems = new ArrayList();
						selectedItems.Add(this.elementTreeView.SelectedNode.Tag);
					}

					// Select items
					((AlriTorForm)this.FindForm()).SelectItems(selectedItems);
				}
			}

			// Update buttons state
			this.linkLabelNew.Enabled = newButtonEnable;
			this.linkLabelDelete.Enabled = deleteButtonEnable;
			this.linkLabelHelp.Enabled = helpButtonEnable;
		}

		private void elementTreeView_DoubleClick(object sender, System.EventArgs e)
		{
			if( this.elementTreeView.SelectedNode != null && 
				this.elementTreeView.SelectedNode.Tag != null &&
				this.elementTreeView.SelectedNode.Nodes.Count == 0 )
				this.HideBrowser();
		}

		private void elementTreeView_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Enter )
			{
				// Hide browser
				this.elementTreeView_DoubleClick(this, EventArgs.Empty);
				e.Handled = true;
			}
		}
		#endregion
		#endregion
    }
}
