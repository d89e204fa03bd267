/*
 * Colors form fields to flag missing or malformed input, then reads those colors back as the
 * validation result, and wires mouse-wheel and click-tracking handlers onto whole control trees.
 * ValidateField sets each TextBox or ComboBox to Azure or to QRGlobals.RequiredBackGroundColor.
 * FieldAndAllChildrenAreValid and GetInvalidFieldTags only compare BackColor, so they reflect
 * whatever ValidateField last set and must run after it. The two Add methods walk the tree
 * recursively and subscribe shared static handlers, which pass wheel scrolling to an
 * auto-scrolling ancestor or send a FeatureUsage record through QRFrontDoorClient. Errors while
 * wiring or recording are caught and written to the error log instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public static class ControlExtension
    {
        /// <summary>
        /// Goes through each child (recursively) and colors required fields that haven't been populated.
        /// </summary>
        /// <param name="masterControl"></param>
        public static void ValidateFieldAndAllChildrenAsOptional(this Control masterControl)
        {
            // Only direct children are iterated here; a TextBox or ComboBox ends the descent, and
            // any other control is treated as a container and searched further.
            foreach (Control control in masterControl.Controls)
            {
                // Fields are validated with Optional true and no type args, so an empty field
                // stays Azure and a text box with any text stays Azure too; only a combo box whose
                // text is not among its string items gets flagged.
                if (control is TextBox || control is ComboBox)
                    ValidateField(control, true);
                else
                    ValidateFieldAndAllChildrenAsOptional(control);
            }
        }

        /// <summary>
        /// Sets backcolor based on specified valid data.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="args">
        /// --Types supported are PhoneNumber, Zip, Year, NumbersOnly, Email.
        /// </param>
        public static void ValidateField(this Control control, bool Optional, params string[] args)
        {
            if (control is ComboBox)
            {
                ComboBox cb = control as ComboBox;

                // Resetting to Azure first lets a field flagged on an earlier pass clear once its
                // input becomes acceptable.
                cb.BackColor = System.Drawing.Color.Azure;
                if (string.IsNullOrWhiteSpace(cb.Text))
                {
                    if (!Optional)
                        cb.BackColor = QRGlobals.RequiredBackGroundColor;
                }
                else
                {
                    // Only string items are compared, case-sensitively; a combo box filled with
                    // non-string objects has no strings to match, so any non-blank text is
                    // flagged.
                    if (cb.Items.OfType<string>().All(x => x != cb.Text))
                        cb.BackColor = QRGlobals.RequiredBackGroundColor;
                }
            }
            else if (control is TextBox)
            {
                TextBox tb = control as TextBox;

                tb.BackColor = System.Drawing.Color.Azure;

                // Blank text skips the type checks and is flagged only when the field is required;
                // otherwise only the first arg found, in the order PhoneNumber, Zip, Year,
                // NumbersOnly, Email, is applied.
                if (string.IsNullOrWhiteSpace(tb.Text))
                {
                    if (!Optional)
                        tb.BackColor = QRGlobals.RequiredBackGroundColor;
                }
                else if (args.Contains("PhoneNumber"))
                {
                    // Text containing "(" is taken as already formatted and left unchecked.
                    // Otherwise the digits are gathered, e.g. "555.123.4567" gives "5551234567",
                    // which is rewritten as "(555)123-4567"; any digit count other than ten flags
                    // the field and leaves the text unchanged.
                    if (!tb.Text.Contains("("))
                    {
                        string numbers = "";

                        foreach (char addNum in tb.Text)
                        {
                            if (char.IsDigit(addNum))
                            {
                                numbers += addNum.ToString();
                            }
                        }

                        if (numbers.Length == 10)
                        {
                            string area = numbers.Substring(0, 3);
                            string prefix = numbers.Substring(3, 3);
                            string sufix = numbers.Substring(6, 4);

                            tb.Text = "(" + area + ")" + prefix + "-" + sufix;
                        }
                        else
                        {
                            tb.BackColor = QRGlobals.RequiredBackGroundColor;
                        }
                    }
                }
                else if (args.Contains("Zip"))
                {
                    // Both the full text and the CF.GetNumbersOnly result must be exactly five
                    // characters, so "12345" passes while "12345-6789" fails on length.
                    if (CF.GetNumbersOnly(tb.Text).Length != 5 || tb.Text.Length != 5)
                        tb.BackColor = QRGlobals.RequiredBackGroundColor;
                }
                else if (args.Contains("Year"))
                {
                    // Same two-length rule as the zip check, with four characters.
                    if (CF.GetNumbersOnly(tb.Text).Length != 4 || tb.Text.Length != 4)
                        tb.BackColor = QRGlobals.RequiredBackGroundColor;
                }
                else if (args.Contains("NumbersOnly"))
                {
                    if (!CF.IsInteger(tb.Text))
                        tb.BackColor = QRGlobals.RequiredBackGroundColor;
                }
                else if (args.Contains("Email"))
                {
                    if (!CF.IsValidEMail(tb.Text))
                        tb.BackColor = QRGlobals.RequiredBackGroundColor;
                }
            }
        }

        /// <summary>
        /// Goes through each child (recursively) and returns false if a field doesn't meet data requirements.
        /// </summary>
        /// <param name="masterControl"></param>
        /// <returns></returns>
        public static bool FieldAndAllChildrenAreValid(this Control masterControl)
        {
            foreach (Control control in masterControl.Controls)
            {
                // Disabled controls are skipped together with their whole subtree, so a flagged
                // field inside a disabled panel does not fail validation.
                if (!control.Enabled) continue;

                if (control is TextBox || control is ComboBox)
                {
                    // Only the color is read; nothing is revalidated here, and the search stops at
                    // the first flagged field in depth-first order.
                    if (control.BackColor == QRGlobals.RequiredBackGroundColor)
                        return false;
                }
                else
                {
                    if (!FieldAndAllChildrenAreValid(control))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a list of all tags where the fields has a backcolor equal to a required background color(QRGlobals.RequiredBackGroundColor).
        /// </summary>
        /// <param name="masterControl"></param>
        /// <returns></returns>
        public static List<string> GetInvalidFieldTags(this Control masterControl)
        {
            List<string> invalidControls = new List<string>();

            foreach (Control control in masterControl.Controls)
            {
                if (!control.Enabled) continue;

                if (control is ComboBox || control is TextBox)
                {
                    // Tag is formatted through "{0}", so a flagged field with a null Tag adds an
                    // empty string instead of being skipped.
                    if (control.BackColor == QRGlobals.RequiredBackGroundColor)
                        invalidControls.Add(string.Format("{0}", control.Tag));
                }
                else if (control.Controls.Count > 0)
                {
                    invalidControls.AddRange(GetInvalidFieldTags(control));
                }
            }

            // Reversal happens at every recursion level on the combined list, so nested results
            // are flipped again by each parent. For a form holding field A and then a panel with B
            // and C, the panel returns [C, B], the form builds [A, C, B] and returns [B, C, A].
            if (invalidControls.Count > 1)
                invalidControls.Reverse();

            return invalidControls;
        }

        /// <summary>
        /// Adds a mouse wheel event that passes scrolling to the nearest scrollable parent
        /// rather than scrolling data from comboboxes and others.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="control"></param>
        public static void AddMouseWheelHandle<T>(this Control control)
        {
            try
            {
                // A control matching T gets the handler and its own children are not visited;
                // other controls pass the call down to each child. Each repeated call subscribes
                // the handler again.
                if (control is T)
                {
                    control.MouseWheel += HandleComboBoxMouseWheel;
                }
                else
                {
                    if (control.HasChildren)
                    {
                        foreach (Control c in control.Controls)
                        {
                            AddMouseWheelHandle<T>(c);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                QRFrontDoorClient.WriteToErrorLog("BelmeRo", "AddMouseWheelHandle", ex.Message);
            }
        }

        /// <summary>
        /// Does not do any work by itself. Used in conjunction with AddMouseWheelHandle.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void HandleComboBoxMouseWheel(object sender, MouseEventArgs e)
        {
            Control control = ((Control)sender).Parent;
            // Climbs from the sender's parent to the first ScrollableControl with AutoScroll on;
            // the sender itself is never chosen.
            while (!(control is ScrollableControl && ((ScrollableControl)control).AutoScroll))
            {
                // With no such ancestor, the wheel event is marked handled and dropped, so the
                // field does not scroll its own items either.
                if (control.Parent == null)
                {
                    ((HandledMouseEventArgs)e).Handled = true;
                    return;
                }
                control = control.Parent;
            }

            // A plain copy is made before the original is marked handled; X and Y stay relative to
            // the sender, not to the ancestor.
            MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            ((HandledMouseEventArgs)e).Handled = true;
            // OnMouseWheel is protected, so reflection raises it on the ancestor as if the wheel
            // had reached that control directly.
            MethodInfo method = control.GetType().GetMethod("OnMouseWheel",
               BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(control, new object[] { args });
        }
        /// <summary>
        /// Adds event that tracks feature usage.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="control"></param>
        public static void AddFeatureUsageEvent<T>(this Control control)
        {
            try
            {
                if (control is T)
                {
                    control.Click += AddFeatureUsage;
                }
                else
                {
                    if (control.HasChildren)
                    {
                        foreach (Control c in control.Controls)
                        {
                            AddFeatureUsageEvent<T>(c);
                        }
                    }

                    // ToolStripMenuItem is not a Control, so the Controls recursion above never
                    // reaches menu items; a MenuStrip met while looking for that type has its
                    // items walked separately.
                    if (control is MenuStrip && typeof(ToolStripMenuItem) == typeof(T))
                    {
                        MenuStrip ms = (control as MenuStrip);
                        // Only top-level entries that are ToolStripMenuItem are considered; an
                        // item with a drop-down gets no handler itself, only its leaf descendants
                        // do.
                        foreach (ToolStripMenuItem item in ms.Items.OfType<ToolStripMenuItem>())
                        {
                            if (item.HasDropDownItems)
                            {
                                AddFeatureUsageEventToDropDownItems(item);
                            }
                            else
                            {
                                item.Click += AddFeatureUsage;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                QRFrontDoorClient.WriteToErrorLog("BelmeRo", "AddFeatureUsageEvent", ex.Message);
            }
        }

        private static void AddFeatureUsageEventToDropDownItems(ToolStripMenuItem item)
        {
            if (item.HasDropDownItems)
            {
                // Separators and other non-menu entries are skipped by OfType, and recursion ends
                // at items without drop-downs.
                foreach (ToolStripMenuItem sub in item.DropDownItems.OfType<ToolStripMenuItem>())
                {
                    AddFeatureUsageEventToDropDownItems(sub);
                }
            }
            else
            {
                item.Click += AddFeatureUsage;
            }
        }

        /// <summary>
        /// Shared Click handler for every subscribed control and menu item; a sender that is
        /// neither a Control nor a ToolStripMenuItem records nothing.
        /// </summary>
        private static void AddFeatureUsage(object sender, EventArgs e)
        {
            try
            {

                Control senderAsControl = sender as Control;

                if (senderAsControl != null)
                {
                    // A control is recorded only when its top-level control has a non-blank Name,
                    // which becomes FeatureLocation while the control's own Name becomes
                    // FeatureName.
                    if (!string.IsNullOrWhiteSpace(senderAsControl.TopLevelControl?.Name))
                    {
                        QRFrontDoorClient.AddFeatureUsage(new FeatureUsage()
                        {
                            ApplicationName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id ,
                            Agency_Id = QRGlobals.agency.Agency_Id,
                            FeatureName = senderAsControl.Name,
                            FeatureLocation = senderAsControl.TopLevelControl?.Name
                        });
                    }
                }
                else
                {
                    ToolStripMenuItem senderAsMenuItem = sender as ToolStripMenuItem;

                    if (senderAsMenuItem != null)
                    {
                        //Use this structure to calculate form name.
                        string formName = string.Empty;

                        // For a nested item the owner-item chain is climbed, reading the top-level
                        // control Name of each owner's strip, until a non-blank name appears or
                        // the chain runs out; the record is sent either way, possibly with a blank
                        // location.
                        if (senderAsMenuItem.OwnerItem != null)
                        {
                            ToolStripItem _ownerItem = senderAsMenuItem.OwnerItem;
                            formName = _ownerItem.Owner?.TopLevelControl?.Name;
                            while (string.IsNullOrWhiteSpace(formName))
                            {
                                if (_ownerItem.OwnerItem == null || _ownerItem.Owner == null)
                                {
                                    break;
                                }

                                _ownerItem = _ownerItem.OwnerItem;
                                formName = _ownerItem.Owner?.TopLevelControl?.Name;
                            }
                        }
                        else
                        {
                            // A top-level item with no owner item records its own Name as both
                            // feature and location.
                            formName = senderAsMenuItem.Name;
                        }

                        QRFrontDoorClient.AddFeatureUsage(new FeatureUsage()
                        {
                            ApplicationName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Agency_Id = QRGlobals.agency.Agency_Id,
                            FeatureName = senderAsMenuItem.Name,
                            FeatureLocation = formName
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The agency name is appended to the source tag, and the null-conditional keeps a
                // missing agency from throwing again inside the catch.
                QRFrontDoorClient.WriteToErrorLog("BelmeRo " + QRGlobals.agency?.AgencyName, "AddFeatureUsage", ex.Message);
            }
        }
    }
}
