/*
 * Edits a list of wind mitigation default sets kept as indented JSON in WindMitDefaults.json under
 * QRGlobals.BelmeRoFolder. Each set is a group panel with five option combo boxes, a Delete button
 * and a panel of condition rows. Controls carry a numeric name suffix, and condition controls also
 * a Tag, which GetIndex turns back into a position in windMitDefaults or windMitConditons. That
 * ties the UI to the lists by creation order. Load rebuilds groups by driving the same click
 * handlers a user would, and selection handlers copy choices into the model. Save and Exit folds
 * the condition rows into their sets, drops deleted or empty sets and rewrites the file.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
	public class FormWindMitDefaults : Form
	{
		private Button btnAddWindMitDefault;
		private GroupBox groupBox1;
		private Button btnSaveAndExit;
		/// <summary>
		/// The path is fixed when the form is constructed. Load creates the file when it is
		/// missing, and Save and Exit overwrites it whole.
		/// </summary>
		private string filePath = Path.Combine(QRGlobals.BelmeRoFolder, "WindMitDefaults.json");
		/// <summary>
		/// Count of groups created so far. It is the name suffix of every control in the group
		/// being built. Because CreateWindMitPanel appends to windMitDefaults before raising it, it
		/// equals that group's position in the list.
		/// </summary>
		private int _index = 0;
		/// <summary>
		/// Same scheme for condition rows: a row's control suffix equals its position in
		/// windMitConditons. It is never lowered, so a removed row leaves its slot behind.
		/// </summary>
		private int _ConditionIndex = 0;
		/// <summary>
		/// Child index of groupBox1 among the form's Controls, which equals the number of group
		/// panels on the form. AddNewWindMitPanel raises it and WindMitRemoveButton_Click lowers
		/// it.
		/// </summary>
		private int _AddWindMitButtonIndex = 0;
		/// <summary>
		/// One entry per group ever created, in creation order. Deleted groups become null rather
		/// than being removed, so later suffixes still point at the right entry.
		/// </summary>
		private List<WindMitDefault> windMitDefaults = new List<WindMitDefault>();
		/// <summary>
		/// One entry per condition row ever created, indexed by the row's name suffix. A set only
		/// gains one of these through AddWindMitCondition at save time.
		/// </summary>
		private List<WindMitDefaultCondition> windMitConditons = new List<WindMitDefaultCondition>();
		private IContainer components = null;

		public FormWindMitDefaults()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting SelectedItem below raises the option SelectedIndexChanged handlers when the
		/// selection changes, and that is how loaded values reach windMitDefaults.
		/// </summary>
		private void FormWindMitDefaults_Load(object sender, EventArgs e)
		{
			if (File.Exists(filePath))
			{
				// Deserialization

				List<WindMitDefault> loadedDefaults = JsonConvert.DeserializeObject<List<WindMitDefault>>(File.ReadAllText(filePath));

				// Panel i lands at form child index i because AddNewWindMitPanel keeps groupBox1
				// last. So Controls[defaultIndex] is the panel just added. Example: with two saved
				// defaults the order ends as panel0, panel1, groupBox1.
				for (int defaultIndex = 0; defaultIndex < loadedDefaults.Count; defaultIndex++)
				{
					// The handler does not read its sender. For the first default, Controls[0] is
					// groupBox1, whose child 1 is the add button.
					btnAddWindMitDefault_Click(Controls[defaultIndex].Controls[1], EventArgs.Empty);

					FlowLayoutPanel wmdPanel = (FlowLayoutPanel)Controls[defaultIndex];
					// Child 0 of a group is the option panel and child 1 the condition panel.
					// Option panels follow the order built by CreateWindMitOptionControls, and
					// each holds its combo at child 0.
					FlowLayoutPanel wmPanel = (FlowLayoutPanel)wmdPanel.Controls[0];
					((ComboBox)wmPanel.Controls[0].Controls[0]).SelectedItem = loadedDefaults[defaultIndex].WindMit.RoofCovering;
					((ComboBox)wmPanel.Controls[1].Controls[0]).SelectedItem = loadedDefaults[defaultIndex].WindMit.RoofDeckAttachment;
					((ComboBox)wmPanel.Controls[2].Controls[0]).SelectedItem = loadedDefaults[defaultIndex].WindMit.RoofWallConnection;
					((ComboBox)wmPanel.Controls[3].Controls[0]).SelectedItem = loadedDefaults[defaultIndex].WindMit.SecondaryWaterResistance;
					((ComboBox)wmPanel.Controls[4].Controls[0]).SelectedItem = loadedDefaults[defaultIndex].WindMit.OpeningProtection;

					//iterate through conditions
					int conditionIndex = 1; //starting at offset
					// The saved conditions are keyed by property, so there is one row per
					// property. Row positions start at 1 because child 0 of the condition panel is
					// the Add New Condition button.
					foreach (KeyValuePair<WindMitDefaultCondition.ConditionalProperty, WindMitDefaultCondition> condition in loadedDefaults[defaultIndex].WindMitConditions)
					{
						FlowLayoutPanel wmConditionPanel = (FlowLayoutPanel)wmdPanel.Controls[1];
						// Passing the group's own add button lets the handler read the group index
						// from its name and apply the two-row limit. Within a row, position 3 is
						// property, 2 inequality and 1 value. The property is set first because
						// its change handler resets the value box's list and style, so the value
						// set afterwards survives.
						AddWindMitConditionButton_Click(wmConditionPanel.Controls[0], EventArgs.Empty);

						((ComboBox)wmConditionPanel.Controls[conditionIndex].Controls[3].Controls[0]).SelectedItem = condition.Value.ConditionProperty.ToStandardForm();
						((ComboBox)wmConditionPanel.Controls[conditionIndex].Controls[2].Controls[0]).SelectedItem = condition.Value.Condition.ToInequality();
						((ComboBox)wmConditionPanel.Controls[conditionIndex].Controls[1].Controls[0]).Text = condition.Value.DesiredValue;

						conditionIndex++;
					}
				}
			}
			else
			{
				// A missing file is created holding an empty JSON array, so the next load finds a
				// list with no entries.
				File.WriteAllText(filePath, JsonConvert.SerializeObject(new List<WindMitDefault>(), Formatting.Indented));
			}
		}

		private void btnAddWindMitDefault_Click(object sender, EventArgs e)
		{
			AddNewWindMitPanel();
		}

		private void AddNewWindMitPanel()
		{
			Controls.Add(CreateWindMitPanel());
			// The new panel is appended last, then groupBox1, sitting at _AddWindMitButtonIndex,
			// is moved one slot later so it stays at the end. Example: [groupBox1] becomes
			// [panel0, groupBox1], then [panel0, panel1, groupBox1].
			Controls.SetChildIndex(Controls[_AddWindMitButtonIndex], ++_AddWindMitButtonIndex);
		}

		private FlowLayoutPanel CreateWindMitPanel()
		{
			// The model entry is added first, and _index is raised only after both child panels
			// are built. Every control in the group therefore shares a suffix equal to this
			// entry's position.
			windMitDefaults.Add(new WindMitDefault());
			FlowLayoutPanel wmdPanel = new FlowLayoutPanel()
			{
				Name = string.Format("windMitGroupFlowPanel{0}", _index),
				Dock = DockStyle.Top,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				FlowDirection = FlowDirection.LeftToRight,
				WrapContents = true,
				BorderStyle = BorderStyle.Fixed3D,
				BackColor = Color.LightSkyBlue,
				AutoScroll = false,
				AllowDrop = false,
				ImeMode = ImeMode.NoControl,
				Margin = new Padding(5),
				Padding = new Padding(5),
			};

			wmdPanel.Controls.Add(CreateWindMitFlowPanel());

			wmdPanel.Controls.Add(CreateWindMitConditionFlowPanel());

			wmdPanel.Refresh();
			_index++;
			return wmdPanel;
		}
		/// <summary>
		/// Builds one condition row for the group at parentIndex. That index is stored in the Tag
		/// of the row's Delete button and combos so handlers can find the owning set.
		/// </summary>
		private Panel CreateWindMitConditionControls(int parentIndex)
		{
			Panel windMitConditionPanel = new Panel()
			{
				Name = string.Format("windMitConditonsPanel{0}", _ConditionIndex),
				Text = "",
				Dock = DockStyle.None,
				Height = 37,
				Width = 612,
				Margin = new Padding(2),
				Padding = new Padding(2),
			};

			// Children are added Delete, value, inequality, property, all docked Left, so their
			// z-order decides placement. Handlers and Load address them by these positions 0 to 3.
			windMitConditionPanel.Controls.AddRange(CreateWindMitConditions(parentIndex));
			windMitConditionPanel.Refresh();
			return windMitConditionPanel;
		}

		private void Control_ResizeWidthToFitParent(object sender, EventArgs e)
		{
			var control = (Control)sender;
			control.Width = control.Parent.Width - 10;
		}

		private void Control_ResizeHeightToFitChildren(object sender, EventArgs e)
		{
			var control = (Control)sender;
			control.Height = control.Controls[control.Controls.Count - 1].Bottom;
		}

		private FlowLayoutPanel CreateWindMitFlowPanel()
		{
			FlowLayoutPanel wmPanel = new FlowLayoutPanel()
			{
				Name = string.Format("windMitFlowPanel{0}", _index),
				Dock = DockStyle.Top,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				FlowDirection = FlowDirection.LeftToRight,
				WrapContents = true,
				BorderStyle = BorderStyle.FixedSingle,
				BackColor = DefaultBackColor,
				AutoScroll = false,
				AllowDrop = false,
				ImeMode = ImeMode.NoControl,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			wmPanel.Controls.AddRange(CreateWindMitOptionControls());
			wmPanel.Refresh();

			return wmPanel;
		}

		private FlowLayoutPanel CreateWindMitConditionFlowPanel()
		{
			FlowLayoutPanel wmConditionPanel = new FlowLayoutPanel()
			{
				Name = string.Format("windMitConditionFlowPanel{0}", _index),
				Dock = DockStyle.Top,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				FlowDirection = FlowDirection.LeftToRight,
				WrapContents = true,
				BorderStyle = BorderStyle.FixedSingle,
				BackColor = DefaultBackColor,
				AutoScroll = false,
				AllowDrop = false,
				ImeMode = ImeMode.NoControl,
				Padding = new Padding(5),
				Margin = new Padding(5)
			};

			wmConditionPanel.Controls.Add(CreateAddWindMitConditionButton());
			// The flow break after the add button makes the condition rows start on the line below
			// it.
			wmConditionPanel.SetFlowBreak(wmConditionPanel.Controls[0], true);
			wmConditionPanel.Refresh();

			return wmConditionPanel;
		}

		/// <summary>
		/// This order fixes the child positions Load relies on: 0 roof covering through 4 opening
		/// protection, then 5 the Delete button.
		/// </summary>
		private Control[] CreateWindMitOptionControls()
		{
			List<Control> windMitOptions = new List<Control>();
			windMitOptions.Add(CreateRoofCoveringPanel());
			windMitOptions.Add(CreateRoofDeckAttachmentPanel());
			windMitOptions.Add(CreateRoofWallConnectionPanel());
			windMitOptions.Add(CreateSecondaryWaterResistancePanel());
			windMitOptions.Add(CreateOpeningProtectionPanel());
			windMitOptions.Add(CreateWindMitRemoveButton());
			return windMitOptions.ToArray();
		}

		private Control[] CreateWindMitConditions(int parentIndex)
		{
			// The model entry is appended before the controls are made. All four controls take the
			// current _ConditionIndex as suffix, and it is then raised so the suffix equals this
			// entry's position.
			windMitConditons.Add(new WindMitDefaultCondition());
			List<Control> conditionControls = new List<Control>();
			conditionControls.Add(CreateConditionRemoveButton(parentIndex));
			conditionControls.Add(CreateConditionValuePanel(parentIndex));
			conditionControls.Add(CreateConditionInequalityPanel(parentIndex));
			conditionControls.Add(CreateConditionPropertyPanel(parentIndex));

			_ConditionIndex++;
			return conditionControls.ToArray();
		}

		private Button CreateWindMitRemoveButton()
		{
			Button removeButton = new Button()
			{
				Name = string.Format("windMitRemoveButton{0}", _index),
				TextAlign = ContentAlignment.MiddleCenter,
				Text = "Delete",
				Dock = DockStyle.None
			};
			removeButton.Click += new EventHandler(WindMitRemoveButton_Click);
			return removeButton;
		}

		/// <summary>
		/// The group is found from the button's name suffix, and its slot is nulled so other
		/// suffixes stay aligned; save drops the nulls. The button's parent is the option panel,
		/// and that panel's parent is the group panel being removed.
		/// </summary>
		private void WindMitRemoveButton_Click(object sender, EventArgs e)
		{
			var removeButton = (Button)sender;
			var windMitIndex = GetIndex(removeButton.Name);
			windMitDefaults[windMitIndex] = null;
			Controls.Remove(removeButton.Parent.Parent);
			// groupBox1 shifts down one child slot when a panel before it leaves, so the tracked
			// index follows.
			_AddWindMitButtonIndex--;
			Refresh();
		}

		private Button CreateConditionRemoveButton(int parentIndex)
		{
			Button removeButton = new Button()
			{
				Name = string.Format("conditionRemoveButton{0}", _ConditionIndex),
				Tag = parentIndex,
				TextAlign = ContentAlignment.MiddleCenter,
				Text = "Delete",
				Dock = DockStyle.Left
			};

			removeButton.Click += new EventHandler(ConditonRemoveButton_Click);

			return removeButton;
		}

		/// <summary>
		/// The row number comes from the button name and the group number from its Tag. The row's
		/// model condition is unhooked from its set, and the row, the button's parent, is taken out
		/// of the group's condition panel.
		/// </summary>
		private void ConditonRemoveButton_Click(object sender, EventArgs e)
		{
			var removeButton = (Button)sender;
			var conditionIndex = GetIndex(removeButton.Name);
			var windMitIndex = GetIndex(removeButton.Tag.ToString());

			windMitDefaults[windMitIndex].RemoveWindMitCondition(windMitConditons[conditionIndex]);

			var wmConditionPanel = (FlowLayoutPanel)removeButton.Parent.Parent;
			wmConditionPanel.Controls.Remove(removeButton.Parent);
			wmConditionPanel.Refresh();
		}

		private Panel CreateConditionPropertyPanel(int parentIndex)
		{
			Panel propertyPanel = new Panel()
			{
				Name = string.Format("conditionPropertyPanel{0}", _ConditionIndex),
				Text = "",
				Dock = DockStyle.Left,
				BorderStyle = BorderStyle.FixedSingle,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			ComboBox propertyCombo = new ComboBox()
			{
				Name = string.Format("conditionPropertyCombo{0}", _ConditionIndex),
				Tag = parentIndex,
				DropDownStyle = ComboBoxStyle.DropDownList,
				Dock = DockStyle.Fill,
				DataSource = WindMitDefaultCondition.GetConditionalPropertyOptions()
			};
			// Width is the longest option's pixel width plus 35.
			propertyPanel.Width = GetWidthOfLongestString((List<string>)propertyCombo.DataSource, propertyCombo.Font) + 35;
			propertyCombo.SelectedIndexChanged += new EventHandler(propertyCombo_SelectedIndexChanged);

			propertyPanel.Controls.Add(propertyCombo);
			propertyPanel.Refresh();
			return propertyPanel;
		}

		private Panel CreateConditionInequalityPanel(int parentIndex)
		{
			Panel inequalityPanel = new Panel()
			{
				Name = string.Format("conditionInequalityPanel{0}", _ConditionIndex),
				Text = "",
				Dock = DockStyle.Left,
				BorderStyle = BorderStyle.FixedSingle,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			ComboBox inequalityCombo = new ComboBox()
			{
				Name = string.Format("conditionInequalityCombo{0}", _ConditionIndex),
				Tag = parentIndex,
				DropDownStyle = ComboBoxStyle.DropDownList,
				Dock = DockStyle.Fill,
				DataSource = WindMitDefaultCondition.GetConditonalOptions()
			};
			inequalityPanel.Width = GetWidthOfLongestString((List<string>)inequalityCombo.DataSource, inequalityCombo.Font) + 35;

			inequalityPanel.Controls.Add(inequalityCombo);
			inequalityPanel.Refresh();
			return inequalityPanel;
		}

		private Panel CreateConditionValuePanel(int parentIndex)
		{
			Panel valuePanel = new Panel()
			{
				Name = string.Format("conditionValuePanel{0}", _ConditionIndex),
				Text = "",
				Dock = DockStyle.Left,
				BorderStyle = BorderStyle.FixedSingle,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			// Starts as a fixed list from HO.GetStructureTypeOptions("ALL").
			// propertyCombo_SelectedIndexChanged swaps the list and style when a different
			// property is picked.
			ComboBox valueCombo = new ComboBox()
			{
				Name = string.Format("conditionValueCombo{0}", _ConditionIndex),
				Tag = parentIndex,
				DropDownStyle = ComboBoxStyle.DropDownList,
				DataSource = HO.GetStructureTypeOptions("ALL"),
				Dock = DockStyle.Fill
			};
			// Fixed width, since this box's contents change with the chosen property.
			valuePanel.Width = 150;

			valuePanel.Controls.Add(valueCombo);
			valuePanel.Refresh();

			return valuePanel;
		}

		private Panel CreateRoofCoveringPanel()
		{
			Panel coveringPanel = new Panel()
			{
				Name = string.Format("roofCoveringPanel{0}", _index),
				Text = "",
				Dock = DockStyle.None,
				BorderStyle = BorderStyle.FixedSingle
			};

			Label roofCoveringLabel = new Label()
			{
				Name = string.Format("roofCoveringLabel{0}", _index),
				Text = "Roof Covering",
				Dock = DockStyle.Top,
				AutoSize = true,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			ComboBox roofCoveringCombo = new ComboBox()
			{
				Name = string.Format("roofCoveringCombo{0}", _index),
				DropDownStyle = ComboBoxStyle.DropDownList,
				Dock = DockStyle.Bottom,
				DataSource = WindMit.GetRoofCoveringOptions(),
				Margin = new Padding(5)
			};
			var width = GetWidthOfLongestString((List<string>)roofCoveringCombo.DataSource, roofCoveringCombo.Font) + 25;
			roofCoveringCombo.SelectedIndexChanged += new EventHandler(roofCovering_SelectedIndexChanged);

			coveringPanel.Controls.Add(roofCoveringCombo);
			coveringPanel.Controls.Add(roofCoveringLabel);
			coveringPanel.Refresh();
			// Height stacks label and combo with 2 pixels spare. Width is the larger of the
			// longest option plus 25 and the label width; the other four option panels size the
			// same way.
			coveringPanel.Height = roofCoveringLabel.Height + roofCoveringCombo.Height + 2;
			coveringPanel.Width = width > roofCoveringLabel.Width ? width : roofCoveringLabel.Width;

			return coveringPanel;
		}

		private Panel CreateRoofDeckAttachmentPanel()
		{
			Panel rdaPanel = new Panel()
			{
				Name = string.Format("roofDeckAttachmentPanel{0}", _index),
				Text = "",
				Dock = DockStyle.None,
				BorderStyle = BorderStyle.FixedSingle
			};

			Label roofDeckAttachmentLabel = new Label()
			{
				Name = string.Format("roofDeckAttachmentLabel{0}", _index),
				Text = "Roof Deck Attachment",
				Dock = DockStyle.Top,
				AutoSize = true,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			ComboBox roofDeckAttachmentCombo = new ComboBox()
			{
				Name = string.Format("roofDeckAttachmentCombo{0}", _index),
				DropDownStyle = ComboBoxStyle.DropDownList,
				Dock = DockStyle.Bottom,
				DataSource = WindMit.GetRoofDeckAttachmentOptions(),
				Margin = new Padding(5)
			};
			var width = GetWidthOfLongestString((List<string>)roofDeckAttachmentCombo.DataSource, roofDeckAttachmentCombo.Font) + 25;
			roofDeckAttachmentCombo.SelectedIndexChanged += new EventHandler(roofDeckAttachment_SelectedIndexChanged);

			rdaPanel.Controls.Add(roofDeckAttachmentCombo);
			rdaPanel.Controls.Add(roofDeckAttachmentLabel);
			rdaPanel.Refresh();
			rdaPanel.Height = roofDeckAttachmentLabel.Height + roofDeckAttachmentCombo.Height + 2;
			rdaPanel.Width = width > roofDeckAttachmentLabel.Width ? width : roofDeckAttachmentLabel.Width;

			return rdaPanel;
		}

		private Panel CreateRoofWallConnectionPanel()
		{
			Panel rwcPanel = new Panel()
			{
				Name = string.Format("roofWallConnectionPanel{0}", _index),
				Text = "",
				Dock = DockStyle.None,
				BorderStyle = BorderStyle.FixedSingle
			};

			Label roofWallConnectionLabel = new Label()
			{
				Name = string.Format("roofWallConnectionLabel{0}", _index),
				Text = "Roof Wall Connection",
				Dock = DockStyle.Top,
				AutoSize = true,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			ComboBox roofWallConnectionCombo = new ComboBox()
			{
				Name = string.Format("roofWallConnectionCombo{0}", _index),
				DropDownStyle = ComboBoxStyle.DropDownList,
				Dock = DockStyle.Bottom,
				DataSource = WindMit.GetRoofWallConnectionOptions(),
				Margin = new Padding(5)
			};
			var width = GetWidthOfLongestString((List<string>)roofWallConnectionCombo.DataSource, roofWallConnectionCombo.Font) + 25;
			roofWallConnectionCombo.SelectedIndexChanged += new EventHandler(roofWallConnection_SelectedIndexChanged);

			rwcPanel.Controls.Add(roofWallConnectionCombo);
			rwcPanel.Controls.Add(roofWallConnectionLabel);
			rwcPanel.Refresh();
			rwcPanel.Height = roofWallConnectionLabel.Height + roofWallConnectionCombo.Height + 2;
			rwcPanel.Width = width > roofWallConnectionLabel.Width ? width : roofWallConnectionLabel.Width;

			return rwcPanel;
		}

		private Panel CreateSecondaryWaterResistancePanel()
		{
			Panel swrPanel = new Panel()
			{
				Name = string.Format("secondaryWaterResistancePanel{0}", _index),
				Text = "",
				Dock = DockStyle.None,
				BorderStyle = BorderStyle.FixedSingle
			};

			Label secondaryWaterResistanceLabel = new Label()
			{
				Name = string.Format("secondaryWaterResistanceLabel{0}", _index),
				Text = "SWR",
				Dock = DockStyle.Top,
				AutoSize = true,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			ComboBox secondaryWaterResistanceCombo = new ComboBox()
			{
				Name = string.Format("secondaryWaterResistanceCombo{0}", _index),
				DropDownStyle = ComboBoxStyle.DropDownList,
				Dock = DockStyle.Bottom,
				DataSource = WindMit.GetSecondaryWaterResistanceOptions(),
				Margin = new Padding(5)
			};
			var width = GetWidthOfLongestString((List<string>)secondaryWaterResistanceCombo.DataSource, secondaryWaterResistanceCombo.Font) + 25;
			secondaryWaterResistanceCombo.SelectedIndexChanged += new EventHandler(secondaryWaterResistance_SelectedIndexChanged);

			swrPanel.Controls.Add(secondaryWaterResistanceCombo);
			swrPanel.Controls.Add(secondaryWaterResistanceLabel);
			swrPanel.Refresh();
			swrPanel.Height = secondaryWaterResistanceLabel.Height + secondaryWaterResistanceCombo.Height + 2;
			swrPanel.Width = width > secondaryWaterResistanceLabel.Width ? width : secondaryWaterResistanceLabel.Width;

			return swrPanel;
		}

		private Panel CreateOpeningProtectionPanel()
		{
			Panel opPanel = new Panel()
			{
				Name = string.Format("openingProtectionPanel{0}", _index),
				Text = "",
				Dock = DockStyle.None,
				BorderStyle = BorderStyle.FixedSingle
			};

			Label openingProtectionLabel = new Label()
			{
				Name = string.Format("openingProtectionLabel{0}", _index),
				Text = "Opening Protection",
				Dock = DockStyle.Top,
				AutoSize = true,
				Margin = new Padding(5),
				Padding = new Padding(5)
			};

			ComboBox openingProtectionCombo = new ComboBox()
			{
				Name = string.Format("openingProtectionCombo{0}", _index),
				DropDownStyle = ComboBoxStyle.DropDownList,
				Dock = DockStyle.Bottom,
				DataSource = WindMit.GetOpeningProtectionOptions(""),
				Margin = new Padding(5)
			};
			var width = GetWidthOfLongestString((List<string>)openingProtectionCombo.DataSource, openingProtectionCombo.Font) + 25;
			openingProtectionCombo.SelectedIndexChanged += new EventHandler(openingProtection_SelectedIndexChanged);

			opPanel.Controls.Add(openingProtectionCombo);
			opPanel.Controls.Add(openingProtectionLabel);
			opPanel.Refresh();
			opPanel.Height = openingProtectionLabel.Height + openingProtectionCombo.Height + 2;
			opPanel.Width = width > openingProtectionLabel.Width ? width : openingProtectionLabel.Width;

			return opPanel;
		}

		private Button CreateAddWindMitConditionButton()
		{
			Button addConditionButton = new Button()
			{
				Name = string.Format("addWindMitConditionButton{0}", _index),
				Text = "Add New Condition",
				Dock = DockStyle.None,
				Margin = new Padding(5),
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				TextAlign = ContentAlignment.MiddleCenter,
				Height = 20,
				Width = 120
			};
			addConditionButton.Click += new EventHandler(AddWindMitConditionButton_Click);
			return addConditionButton;
		}

		/// <summary>
		/// The group index comes from the add button's name suffix, and a name yielding -1 is
		/// ignored.
		/// </summary>
		private void AddWindMitConditionButton_Click(object sender, EventArgs e)
		{
			if (sender is Button s)
			{
				var index = GetIndex(s.Name);
				if (index == -1)
				{
					return;
				}

				FlowLayoutPanel groupControl = (FlowLayoutPanel)s.Parent;
				// The condition panel holds the add button plus one panel per row, so a count of 3
				// means two rows already exist.
				if (groupControl.Controls.Count == 3)//increment as more controls are aded
				{
					MessageBox.Show(this, "You already have the maximum number of conditions (2) added for this set of Wind Mit Defaults" + Environment.NewLine + Environment.NewLine + "Suggested Action: Modify the existing conditions.", "Too Many Conditions", MessageBoxButtons.OK);
					return;
				}

				groupControl.Controls.Add(CreateWindMitConditionControls(index));
				groupControl.Refresh();
			}
		}

		/// <summary>
		/// Maps the combo back to its group by name suffix and stores the visible text in that
		/// group's WindMit. The four handlers below work the same for their own option.
		/// </summary>
		private void roofCovering_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combo = sender as ComboBox;
			int index = GetIndex(combo.Name);
			if (index == -1)
			{
				return;
			}

			windMitDefaults[index].WindMit.RoofCovering = combo.Text;
		}

		private void roofDeckAttachment_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combo = sender as ComboBox;
			int index = GetIndex(combo.Name);
			if (index == -1)
			{
				return;
			}

			windMitDefaults[index].WindMit.RoofDeckAttachment = combo.Text;
		}

		private void roofWallConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combo = sender as ComboBox;
			int index = GetIndex(combo.Name);
			if (index == -1)
			{
				return;
			}

			windMitDefaults[index].WindMit.RoofWallConnection = combo.Text;
		}

		private void secondaryWaterResistance_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combo = sender as ComboBox;
			int index = GetIndex(combo.Name);
			if (index == -1)
			{
				return;
			}

			windMitDefaults[index].WindMit.SecondaryWaterResistance = combo.Text;
		}

		private void openingProtection_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combo = sender as ComboBox;
			int index = GetIndex(combo.Name);
			if (index == -1)
			{
				return;
			}

			windMitDefaults[index].WindMit.OpeningProtection = combo.Text;
		}

		//When user select a condition type
		private void propertyCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The duplicate check runs first. On a clash the selection is assigned an empty string
			// and the sibling boxes are left untouched.
			var propertyCombo = sender as ComboBox;
			if (ConditionAlreadyUsed(propertyCombo))
			{
				MessageBox.Show(this, "You cannot have more than 1 condition of the same type." + Environment.NewLine + Environment.NewLine + "Suggested Action: Reevalute your existing conditions and adjust as needed.", "Condition types must be unique", MessageBoxButtons.OK);
				propertyCombo.SelectedItem = "";
			}
			else
			{
				// Siblings are found by position in the row: 2 is the inequality panel and 1 the
				// value panel, each with its combo at child 0.
				ComboBox inequalityCombo = (ComboBox)propertyCombo.Parent.Parent.Controls[2].Controls[0];
				ComboBox valueCombo = (ComboBox)propertyCombo.Parent.Parent.Controls[1].Controls[0];
				// Structure Type forces the inequality to "=" and locks it, and the value returns
				// to a fixed list. Any other property unlocks the inequality and gives a free-text
				// value box: Simple style, empty list, cleared text.
				if (propertyCombo.Text == "Structure Type")
				{
					inequalityCombo.SelectedItem = "=";
					inequalityCombo.Enabled = false;
					valueCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					valueCombo.DataSource = HO.GetStructureTypeOptions("ALL");
				}
				else
				{
					inequalityCombo.Enabled = true;
					valueCombo.DropDownStyle = ComboBoxStyle.Simple;
					valueCombo.DataSource = new List<string>();
					valueCombo.Text = "";
				}
			}
		}

		//Check if already used, since there cannot be more than one of each condition type
		private bool ConditionAlreadyUsed(ComboBox propertyCombo)
		{
			// A blank property means nothing is picked yet, so it cannot clash.
			if (string.IsNullOrWhiteSpace(propertyCombo.Text))
			{
				return false;
			}
			//Controls structure - WindMitGroup Panel -> FlowLayoutPanel -> Panel -> ComboBox
			var flp = (FlowLayoutPanel)propertyCombo.Parent.Parent.Parent;
			// Walks every row panel of the group's condition panel; the add button is a Button,
			// not a Panel, so it is passed over. Every combo in each row is checked, and the
			// caller is skipped by name, so matching text in any other combo of the group counts
			// as used.
			foreach (Control control in flp.Controls)
			{
				if (control is Panel)
				{
					foreach (Control compControl in ((Panel)control).Controls) //each ComboBox is in a panel
					{
						if (compControl is Panel)
						{
							if (compControl.Controls[0] is ComboBox)
							{
								if (((ComboBox)compControl.Controls[0]).Text == propertyCombo.Text && compControl.Controls[0].Name != propertyCombo.Name)
								{
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		//Index in the name is always the last number in the name, that is how the index is retrieved
		private int GetIndex(string name)
		{
			// A result of "0" for a blank name, or for a name with no 0 in it, is reported as -1.
			// Any other result is parsed, and int.Parse throws if it is not a valid integer.
			var index = CF.GetNumbersOnly(name);
			if (index == "0" && (string.IsNullOrWhiteSpace(name) || !name.Contains("0")))
			{
				return -1;
			}

			return int.Parse(index);
		}

		// Automatically resizes control with largest width to fit the title and largest value correctly
		private int GetWidthOfLongestString(List<string> list, Font font)
		{
			// Picks the longest string by character count, seeded with a space so an empty list
			// measures one space. On equal lengths the later string wins. Example: "=", ">=", "<"
			// gives ">=", then TextRenderer returns its pixel width in the given font.
			var largest = list.Aggregate(" ", (max, cur) => max.Length > cur.Length ? max : cur);
			return Convert.ToInt32(TextRenderer.MeasureText(largest, font).Width);
		}

		/// <summary>
		/// Receives a row's value combo. Its parent is the value panel and that panel's parent is
		/// the row, whose positions 3, 2 and 1 hold the property, inequality and value combos. The
		/// text at position 1 becomes DesiredValue, position 2 is parsed into Condition and
		/// position 3 into ConditionProperty.
		/// </summary>
		private void UpdateWindMitCondition(Control conditionControl)
		{
			var inequalityCombo = (ComboBox)conditionControl.Parent.Parent.Controls[3].Controls[0];
			var valueCombo = (ComboBox)conditionControl.Parent.Parent.Controls[2].Controls[0];
			var propertyCombo = (ComboBox)conditionControl.Parent.Parent.Controls[1].Controls[0];

			// The row position comes from the combo's name suffix and the group position from its
			// Tag.
			int conditionIndex = GetIndex(propertyCombo.Name);
			int windMitIndex = GetIndex(propertyCombo.Tag.ToString());

			// A row with any blank box is unhooked from its set. A complete row writes its three
			// values into its windMitConditons entry and adds that entry to the set.
			if (string.IsNullOrWhiteSpace(propertyCombo.Text) || string.IsNullOrWhiteSpace(valueCombo.Text) || string.IsNullOrWhiteSpace(inequalityCombo.Text))
			{
				//If  combo is blank or any item is blank, remove all the values for that condition
				if (conditionIndex != -1 && windMitIndex != -1)
				{
					windMitDefaults[windMitIndex].RemoveWindMitCondition(windMitConditons[conditionIndex]);
				}
			}
			else
			{
				if (conditionIndex != -1 && windMitIndex != -1)
				{
					windMitConditons[conditionIndex].DesiredValue = propertyCombo.Text;
					windMitConditons[conditionIndex].Condition = WindMitDefaultCondition.ToConditional(valueCombo.Text);
					windMitConditons[conditionIndex].ConditionProperty = WindMitDefaultCondition.ToConditionalProperty(inequalityCombo.Text);
					windMitDefaults[windMitIndex].AddWindMitCondition(windMitConditons[conditionIndex]);
				}
			}
		}

		private void btnSaveAndExit_Click(object sender, EventArgs e)
		{
			// Order matters. Rows are folded into their sets first, then null and empty sets are
			// removed, and only then is the list written, replacing the whole file.
			List<Control> controls = GetAllWindMitConditionGroups(this);
			foreach (var control in controls)
			{
				UpdateWindMitCondition(control);
			}

			//remove empty wind mit from file
			windMitDefaults.RemoveAll(x => x == null || x.WindMit.IsEmpty);

			File.WriteAllText(filePath, JsonConvert.SerializeObject(windMitDefaults, Formatting.Indented));
			Close();
		}

		/// <summary>
		/// Recursive walk that collects every control whose name contains conditionValueCombo, one
		/// per condition row still on the form. Removed rows are no longer children, so they are
		/// skipped.
		/// </summary>
		private List<Control> GetAllWindMitConditionGroups(Control control)
		{
			var list = new List<Control>();
			foreach (Control c in control.Controls)
			{
				if (c.Name.Contains("conditionValueCombo"))
                {
					list.Add(c);
				}

				if (c.Controls.Count > 0)
					list.AddRange(GetAllWindMitConditionGroups(c));
			}

			return list;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// groupBox1 starts as the form's only child, holding Save and Exit at child 0 and the add
		/// button at child 1. The Load handler is subscribed here.
		/// </summary>
		private void InitializeComponent()
		{
			btnAddWindMitDefault = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			btnSaveAndExit = new System.Windows.Forms.Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// btnAddWindMitDefault
			// 
			btnAddWindMitDefault.Location = new System.Drawing.Point(12, 12);
			btnAddWindMitDefault.Name = "btnAddWindMitDefault";
			btnAddWindMitDefault.Size = new System.Drawing.Size(153, 20);
			btnAddWindMitDefault.TabIndex = 0;
			btnAddWindMitDefault.Text = "Add New Wind Mit Default";
			btnAddWindMitDefault.UseVisualStyleBackColor = true;
			btnAddWindMitDefault.Click += new System.EventHandler(btnAddWindMitDefault_Click);
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(btnSaveAndExit);
			groupBox1.Controls.Add(btnAddWindMitDefault);
			groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			groupBox1.Location = new System.Drawing.Point(0, 0);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(800, 39);
			groupBox1.TabIndex = 1;
			groupBox1.TabStop = false;
			// 
			// btnSaveAndExit
			// 
			btnSaveAndExit.Location = new System.Drawing.Point(689, 12);
			btnSaveAndExit.Name = "btnSaveAndExit";
			btnSaveAndExit.Size = new System.Drawing.Size(90, 20);
			btnSaveAndExit.TabIndex = 1;
			btnSaveAndExit.Text = "Save and Exit";
			btnSaveAndExit.UseVisualStyleBackColor = true;
			btnSaveAndExit.Click += new System.EventHandler(btnSaveAndExit_Click);
			// 
			// FormWindMitDefaults
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(800, 649);
			Controls.Add(groupBox1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Name = "FormWindMitDefaults";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Wind Mit Defaults";
			Load += new System.EventHandler(FormWindMitDefaults_Load);
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
