/*
 * Builds DevExpress and Windows Forms input controls from TTextbox layout records, adds each one
 * to a given parent and returns it, and supplies a shared icon list. The create methods take their
 * positions from the same record: a label sits 60 pixels left of the field, a helper button
 * directly to its right, and a clear button one field-height further. Two reflection routines move
 * values between an object's public properties and a dictionary of controls keyed by property
 * name. One fills the controls from the object and the other reads them back into that same
 * object.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace RaldeRel
{
    public class CtrlHelper
    {
        /// <summary>
        /// Each get builds a new ImageList, so every caller receives its own instance. Positions
        /// come from insertion order, which the trailing hex comments record, so inserting or
        /// removing an entry shifts every later index. Each key is the resource property's name.
        /// </summary>
        public static ImageList IcoImages
        {
            get
            {
                var img0 = new ImageList
                {
                    ColorDepth = ColorDepth.Depth32Bit
                };
                img0.Images.Add(nameof(ResImage.Note), ResImage.Note);//0
                img0.Images.Add(nameof(ResImage.CategoryAll), ResImage.CategoryAll);//1
                img0.Images.Add(nameof(ResImage.Folder), ResImage.Folder);//2
                img0.Images.Add(nameof(ResImage.FolderOpen), ResImage.FolderOpen);//3
                img0.Images.Add(nameof(ResImage.Flag), ResImage.Flag);//4
                img0.Images.Add(nameof(ResImage.view), ResImage.view);//5
                img0.Images.Add(nameof(ResImage.Add), ResImage.Add);//6
                img0.Images.Add(nameof(ResImage.Modify), ResImage.Modify);//7
                img0.Images.Add(nameof(ResImage.Delete), ResImage.Delete);//8
                img0.Images.Add(nameof(ResImage.Query), ResImage.Query);//9
                img0.Images.Add(nameof(ResImage.Excel), ResImage.Excel);//a
                img0.Images.Add(nameof(ResImage.Excel), ResImage.Excel);//b
                img0.Images.Add(nameof(ResImage.Print), ResImage.Print);//c
                img0.Images.Add(nameof(ResImage.CheckYes), ResImage.CheckYes);//d
                img0.Images.Add(nameof(ResImage.CheckNo), ResImage.CheckNo);//e
                img0.Images.Add(nameof(ResImage.Authority), ResImage.Authority);//f
                img0.Images.Add(nameof(ResImage.Enabled), ResImage.Enabled);//10
                img0.Images.Add(nameof(ResImage.Backup), ResImage.Backup);//11
                img0.Images.Add(nameof(ResImage.Restore), ResImage.Restore);//12
                img0.Images.Add(nameof(ResImage.login), ResImage.login);//13
                img0.Images.Add(nameof(ResImage.login), ResImage.login);//14
                img0.Images.Add(nameof(ResImage.Password), ResImage.Password);//15
                img0.Images.Add(nameof(ResImage.Table), ResImage.Table);//16
                img0.Images.Add(nameof(ResImage.Setting), ResImage.Setting);//17
                img0.Images.Add(nameof(ResImage.Remind), ResImage.Remind);//18
                img0.Images.Add(nameof(ResImage.Summary), ResImage.Summary);//19
                img0.Images.Add(nameof(ResImage.Import), ResImage.Import);//1a
                img0.Images.Add(nameof(ResImage.User), ResImage.User);//1b
                img0.Images.Add(nameof(ResImage.UserGroup), ResImage.UserGroup);//1c
                img0.Images.Add(nameof(ResImage.products), ResImage.products);//1d
                img0.Images.Add(nameof(ResImage.newtask), ResImage.newtask);//1e
                img0.Images.Add(nameof(ResImage.AllTable), ResImage.AllTable);//1f
                img0.Images.Add(nameof(ResImage.Navigation), ResImage.Navigation);//20
                img0.Images.Add(nameof(ResImage.AllOrder), ResImage.AllOrder);//21
                img0.Images.Add(nameof(ResImage.TimeLineView), ResImage.TimeLineView);//22
                img0.Images.Add(nameof(ResImage.AddRow), ResImage.AddRow);//23
                img0.Images.Add(nameof(ResImage.DeleteRow), ResImage.DeleteRow);//24
                img0.Images.Add(nameof(ResImage.Quick), ResImage.Quick);//25
                return img0;
            }
        }
        /// <summary>
        /// Marked obsolete with error set to true, so any code that reads this property fails to
        /// compile. It holds the first 29 icons of IcoImages in the same order, with the image
        /// passed before the key.
        /// </summary>
        [Obsolete("过时了", true)]
        public static ImageCollection IcoCollection
        {
            get
            {
                var list = new ImageCollection();
                list.Images.Add(ResImage.Note, nameof(ResImage.Note));
                list.Images.Add(ResImage.CategoryAll, nameof(ResImage.CategoryAll));
                list.Images.Add(ResImage.Folder, nameof(ResImage.Folder));
                list.Images.Add(ResImage.FolderOpen, nameof(ResImage.FolderOpen));
                list.Images.Add(ResImage.Flag, nameof(ResImage.Flag));
                list.Images.Add(ResImage.view, nameof(ResImage.view));
                list.Images.Add(ResImage.Add, nameof(ResImage.Add));
                list.Images.Add(ResImage.Modify, nameof(ResImage.Modify));
                list.Images.Add(ResImage.Delete, nameof(ResImage.Delete));
                list.Images.Add(ResImage.Query, nameof(ResImage.Query));
                list.Images.Add(ResImage.Excel, nameof(ResImage.Excel));
                list.Images.Add(ResImage.Excel, nameof(ResImage.Excel));
                list.Images.Add(ResImage.Print, nameof(ResImage.Print));
                list.Images.Add(ResImage.CheckYes, nameof(ResImage.CheckYes));
                list.Images.Add(ResImage.CheckNo, nameof(ResImage.CheckNo));
                list.Images.Add(ResImage.Authority, nameof(ResImage.Authority));
                list.Images.Add(ResImage.Enabled, nameof(ResImage.Enabled));
                list.Images.Add(ResImage.Backup, nameof(ResImage.Backup));
                list.Images.Add(ResImage.Restore, nameof(ResImage.Restore));
                list.Images.Add(ResImage.login, nameof(ResImage.login));
                list.Images.Add(ResImage.login, nameof(ResImage.login));
                list.Images.Add(ResImage.Password, nameof(ResImage.Password));
                list.Images.Add(ResImage.Table, nameof(ResImage.Table));
                list.Images.Add(ResImage.Setting, nameof(ResImage.Setting));
                list.Images.Add(ResImage.Remind, nameof(ResImage.Remind));
                list.Images.Add(ResImage.Summary, nameof(ResImage.Summary));
                list.Images.Add(ResImage.Import, nameof(ResImage.Import));
                list.Images.Add(ResImage.User, nameof(ResImage.User));
                list.Images.Add(ResImage.UserGroup, nameof(ResImage.UserGroup));
                return list;
            }
        }
        public CtrlHelper()
        {
        }

        /// <summary>
        /// Copies position, size, tab order, visibility and editing limits from the record onto a
        /// DevExpress TextEdit. Read-only, max length and password masking are set on the editor's
        /// Properties object rather than on the control itself.
        /// </summary>
        public static TextEdit CreateTextBox(Control ctrl, TTextbox item)
        {
            var config = new TextEdit();
            config.Name = "T" + item.Name;
            config.Left = item.Left;
            config.Top = item.Top;
            config.Width = item.Width;
            config.Height = item.Height;
            config.TabIndex = item.TabIndex;
            config.Visible = item.Visible;
            config.Properties.ReadOnly = item.Readonly;
            config.Enabled = item.Enabled;
            config.Properties.MaxLength = item.MaxLength;
            config.Properties.UseSystemPasswordChar = item.UseSystemPasswordChar;
            // Adding the editor to the parent's Controls collection puts it on screen inside that
            // parent.
            ctrl.Controls.Add(config);
            return config;
        }

        /// <summary>
        /// Width and Height are not copied, so the CheckBox keeps its default size. Only location,
        /// tab order, visibility and enabled state follow the record.
        /// </summary>
        public static CheckBox CreateCheckBox(Control ctrl, TTextbox item)
        {
            var config = new CheckBox();
            config.Name = "T" + item.Name;
            config.Left = item.Left;
            config.Top = item.Top;
            config.TabIndex = item.TabIndex;
            config.Visible = item.Visible;
            config.Enabled = item.Enabled;
            ctrl.Controls.Add(config);
            return config;
        }

        /// <summary>
        /// Like CreateCheckBox, this leaves the ComboBoxEdit at its default size and copies only
        /// location, tab order, visibility and enabled state.
        /// </summary>
        public static ComboBoxEdit CreateComboBox(BaseControl ctrl, TTextbox item)
        {
            var config = new ComboBoxEdit();
            config.Name = "T" + item.Name;
            config.Left = item.Left;
            config.Top = item.Top;
            config.TabIndex = item.TabIndex;
            config.Visible = item.Visible;
            config.Enabled = item.Enabled;
            ctrl.Controls.Add(config);
            return config;
        }

        /// <summary>
        /// Places a square button flush against the field's right edge, with each side equal to the
        /// field's height. For example, Left 100, Width 200 and Height 24 give a 24 by 24 button at
        /// x 300.
        /// </summary>
        public static SimpleButton CreateHelperButton(BaseControl ctrl, TTextbox item, Image ico)
        {
            var config = new SimpleButton();
            config.Name = "T" + item.Name;
            config.Left = item.Left + item.Width;
            config.Top = item.Top;
            config.Width = item.Height;
            config.Height = item.Height;
            config.Image = ico;
            // The fixed TabIndex of 99 puts the button after fields that carry lower tab indexes.
            config.TabIndex = 99;
            config.Visible = item.Visible;
            config.Enabled = item.Enabled;
            ctrl.Controls.Add(config);
            return config;
        }

        /// <summary>
        /// Sits one field-height further right than the helper button, leaving room for both
        /// buttons. With Left 100, Width 200 and Height 24 it lands at x 324, also 24 by 24.
        /// </summary>
        public static Button CreateClearButton(Control ctrl, TTextbox item, Image ico)
        {
            var config = new Button();
            config.Name = "T" + item.Name;
            config.Left = item.Left + item.Width + item.Height;
            config.Top = item.Top;
            config.Width = item.Height;
            config.Height = item.Height;
            config.Image = ico;
            config.FlatStyle = FlatStyle.Popup;
            config.TabIndex = 99;
            config.Visible = item.Visible;
            config.Enabled = item.Enabled;
            ctrl.Controls.Add(config);
            return config;
        }

        /// <summary>
        /// Creates a fixed 60-pixel caption ending at the field's left edge. A field at Left 100
        /// gets a label spanning x 40 to 100, with the same top and height.
        /// </summary>
        public static void CreateLabel(Control ctrl, TTextbox item)
        {
            var config = new Label();
            config.AutoSize = false;
            config.Name = "T" + item.Name;
            config.Width = 60;
            config.Left = item.Left - config.Width;
            config.Top = item.Top;
            config.Height = item.Height;
            config.Text = item.Title;
            config.TabIndex = 99;
            // The record's TextAlign number is cast directly, so it must hold a ContentAlignment
            // value for the text to align as intended.
            config.TextAlign = (ContentAlignment)item.TextAlign;
            config.Visible = item.Visible;
            config.Enabled = item.Enabled;
            // Color.FromName returns a color whose ARGB components are all zero when the name is
            // not a known color.
            config.BackColor = Color.FromName(item.BackColor);
            ctrl.Controls.Add(config);
        }
        /// <summary>
        /// Fills the controls from obj, reading each public property through reflection on the
        /// object's runtime type. It is the counterpart of GetModel, which reads the same
        /// dictionary back into the object.
        /// </summary>
        private void LoadData<T>(T obj, Dictionary<string, Control> source)
        {
            foreach (var pi in obj.GetType().GetProperties())
            {
                // Properties without a control of the same name are skipped, so those controls
                // keep whatever they already show.
                if (source.ContainsKey(pi.Name))
                {
                    //仅仅只赋值第一等级的字段，若值为复杂类型不赋值
                    var type = pi.PropertyType.Name;
                    // A Boolean property requires its control to be a Windows Forms CheckBox; any
                    // other control makes this cast throw InvalidCastException.
                    if (type == "Boolean")
                    {
                        ((CheckBox)source[pi.Name]).Checked = Convert.ToBoolean(pi.GetValue(obj, null));
                    }
                    else if (source[pi.Name] is ComboBox)
                    {
                        ((ComboBox)source[pi.Name]).SelectedIndex = Convert.ToInt32(pi.GetValue(obj, null).ToString());
                    }
                    else if (pi.GetValue(obj, null).HasValue() == false)
                    {
                        // Reached when the HasValue extension reports no value, so the control
                        // shows blank text instead of a string form of the value.
                        source[pi.Name].Text = "";
                    }
                    else if (DateTimeHelper.IsDateString(pi.GetValue(obj, null).ToString()))
                    {
                        source[pi.Name].Text = "";
                    }
                    else
                    {
                        // The value is shown through ToString under the current culture, which is
                        // also the culture GetModel's parsing uses.
                        source[pi.Name].Text = pi.GetValue(obj, null).ToString();
                    }
                }
            }
        } 
        /// <summary>
        /// Writes control values back into obj's public properties and returns that same instance.
        /// Unlike LoadData, it assigns every property: a property with no matching control is reset
        /// to a fixed default rather than left as it was.
        /// </summary>
        private T GetModel<T>(T obj, Dictionary<string, Control> source)
        {
            foreach (var pi in obj.GetType().GetProperties())
            {
                //仅仅只赋值第一等级的字段，若值为复杂类型不赋值
                var type = pi.PropertyType.Name;
                // Branches on the simple type name, so only types named Int32, Decimal, DateTime
                // or Boolean take the typed paths. Every other property type falls to default,
                // which assigns a string.
                switch (type)
                {
                    case "Int32":
                        if (!source.ContainsKey(pi.Name))
                        {
                            // A missing control writes 0 and so overwrites any earlier value.
                            pi.SetValue(obj, 0, null);
                        }
                        else if (source[pi.Name] is ComboBox)
                        {
                            var cmb = ((ComboBox)source[pi.Name]);
                            // A combo box stores its selected position rather than its text, the
                            // reverse of LoadData setting SelectedIndex from the value.
                            pi.SetValue(obj, cmb.SelectedIndex, null);
                        }
                        else
                        {
                            pi.SetValue(obj, Utils.ToInt(source[pi.Name].Text), null);
                        }
                        break;

                    case "Decimal":
                        if (!source.ContainsKey(pi.Name))
                        {
                            pi.SetValue(obj, 0m, null);
                        }
                        else
                        {
                            // decimal.Parse uses the current culture and throws FormatException
                            // for text it cannot read, including empty text.
                            pi.SetValue(obj, decimal.Parse(source[pi.Name].Text), null);
                        }
                        break;
                    case "DateTime":
                        if (!source.ContainsKey(pi.Name))
                        {
                            pi.SetValue(obj, DateTime.MinValue, null);
                        }
                        else if (source[pi.Name].Text == "")
                        {
                            // Reflection turns null into a zero-initialized value for a value-type
                            // property, so empty text yields DateTime.MinValue, the same result as
                            // the missing-control case.
                            pi.SetValue(obj, null, null);
                        }
                        else
                        {
                            pi.SetValue(obj, DateTime.Parse(source[pi.Name].Text), null);
                        }
                        break;
                    case "Boolean":
                        if (!source.ContainsKey(pi.Name))
                        {
                            pi.SetValue(obj, false, null);
                        }
                        else if (source[pi.Name] is CheckBox)
                        {
                            var cmb = (source[pi.Name] as CheckBox);
                            pi.SetValue(obj, cmb.Checked, null);
                        }
                        else if (source[pi.Name] is ComboBox)
                        {
                            // Maps the combo position to a Boolean value: index 1 gives true and
                            // index 2 gives false. Any other index, such as 0 or -1 for no
                            // selection, passes null, which reflection turns into false for a
                            // plain bool property.
                            var cmb = ((ComboBox)source[pi.Name]).SelectedIndex;
                            if (cmb == 1)
                            {
                                pi.SetValue(obj, true, null);
                            }
                            else if (cmb == 2)
                            {
                                pi.SetValue(obj, false, null);
                            }
                            else
                            {
                                pi.SetValue(obj, null, null);
                            }
                        }
                        // A Boolean control that is neither a CheckBox nor a ComboBox leaves the
                        // property unchanged.
                        break;
                    default:
                        if (!source.ContainsKey(pi.Name))
                        {
                            // A missing control sets the property to an empty string, not null.
                            pi.SetValue(obj, "", null);
                        }
                        else
                        {
                            pi.SetValue(obj, source[pi.Name].Text, null);
                        }
                        break;
                }
            }
            // The object passed in is changed in place, so the returned reference is the same one
            // the caller supplied.
            return obj;
        }
    }
}
