/*
 * Exports the lightbar configuration to a Word or PDF file when the export command runs. An "OK"
 * parameter only closes the export window. Any other parameter must be an array of eight option
 * controls. The command clears week-old images from a temporary folder and asks for a target file.
 * It then builds a Word document on the dispatcher thread, one section per checked option, using
 * AddText and AddImage to append paragraphs. The document is saved in the format picked in the
 * dialog, Word is closed, and a completion message is shown; any exception is logged instead.
 */
using BindingLibrary;
using LightbarSetting.Controls;
using Microsoft.Office.Interop.Word;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using LightbarSetting.Models;
using System.Threading.Tasks;
using CheckBox = System.Windows.Controls.CheckBox;
using RadioButton = System.Windows.Controls.RadioButton;
using Button = System.Windows.Controls.Button;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using Task = System.Threading.Tasks.Task;

using log4net;
namespace LightbarSetting.ViewModels
{
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region Properties

        #region "CableExitEvent"
        public enum CableExitEvent
        {
            TodoLeftEvent,
            ReturnLeftEvent
        }
        private static string lblCOLOR = "lblColor";
        /// <summary>
        /// The expanded overview removes this text from each action's LHObjName to get the label it
        /// prints, so "lblActFront" is shown as "Front"; Replace removes every occurrence, not only
        /// a leading one.
        /// </summary>
        private static string lblACT = "lblAct";
        private static string lblLIGHT = "chkLight";
        #endregion
        /// <summary>
        /// The setter goes through SetProperty, which stores the value and raises change
        /// notification for bindings.
        /// </summary>
        public string LogoPath
        {
            get { return _LogoPath; }
            set { SetProperty<string>(ref _LogoPath, value); }
        }
        /// <summary>
        /// Unlike LogoPath, the setter only stores the value and does not call SetProperty, so
        /// bound views get no change notification from it.
        /// </summary>
        public bool IsUseSpeaker
        {
            get { return _IsUseSpeaker; }
            set
            {
                _IsUseSpeaker = value;
            }
        }
        #endregion
        /// <summary>
        /// Each read of this property returns a new RelayCommand whose async handler does the whole
        /// export; errors from any step end in the catch block and are logged.
        /// </summary>
        public ICommand ShowExportFunctions
        {
            get
            {
                return new RelayCommand(async param =>
                {
                    try
                    {
                        // A string parameter "OK" closes and drops the export window; an object[]
                        // parameter never matches here, because its ToString gives the array's
                        // type name.
                        if (param.ToString().Equals("OK"))
                        {
                            W_ShowExportWindows.Close();
                            W_ShowExportWindows = null;
                            return;
                        }


                        // The array must hold the six section check boxes followed by the two
                        // layout radio buttons, in exactly this order, because each element is
                        // cast by its position.
                        object[] values = (object[])param;

                        CheckBox chkLayout = (CheckBox)values[0];
                        CheckBox chkLightSensor = (CheckBox)values[1];
                        CheckBox chkDimValue = (CheckBox)values[2];
                        CheckBox chkPrecedence = (CheckBox)values[3];
                        CheckBox chkOutput = (CheckBox)values[4];
                        CheckBox chkOverview = (CheckBox)values[5];
                        RadioButton rdoCollapsed = (RadioButton)values[6];
                        // Only rdoExpanded is read below: when it is unchecked, the overview lists
                        // wire headings only.
                        RadioButton rdoExpanded = (RadioButton)values[7];

                        // The image folder sits under the process's current working directory, so
                        // it moves if that directory changes.
                        var imagePath = System.IO.Directory.GetCurrentDirectory() + "\\~TempImage\\";
                        if (!System.IO.Directory.Exists(imagePath))
                        {
                            System.IO.Directory.CreateDirectory(imagePath);                            
                        }
                        else
                        {

                            // Files are pruned only when the folder already exists, searching
                            // subfolders too; TimeSpan.Days counts whole days, so a file created 7
                            // days and 23 hours ago (Days = 7) is kept, and one 8 days old is
                            // deleted.
                            var currentTime= System.DateTime.Now;
                            foreach (var fileName in System.IO.Directory.GetFiles(imagePath, "*", System.IO.SearchOption.AllDirectories))
                            {
                                FileInfo fileInfo = new FileInfo(fileName);  
                                TimeSpan timeDifference = currentTime - fileInfo.CreationTime;  
                                if (timeDifference.Days > 7)  
                                {  
                                    System.IO.File.Delete(fileName);  
                                }
                            }   
                        }

                        // FilterIndex is 1-based, and the save switch near the end relies on that
                        // order: 1 is the doc entry and 2 is the pdf entry.
                        SaveFileDialog fileDialog = new SaveFileDialog();
                        fileDialog.Filter = "doc file|*.doc|pdf file|*.pdf";
                        fileDialog.Title = "Save As";
                        fileDialog.FileName = "Export";
                        fileDialog.DefaultExt = ".doc";
                        // Cancelling returns before Word is started, so no document or image is
                        // created.
                        if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }

                        var tExport = Task.Run(() =>
                        {
                            // The Word document is built on the dispatcher thread because the
                            // Canvas, Label and LightCheckBox objects made below are WPF elements
                            // and cv_Step3 is read from there. Invoke waits for this work, so the
                            // task completes once the document is saved, or fails with its error.
                            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                // This starts a separate Word process through COM; the doc.Close
                                // and appWord.Quit calls at the end shut it down again after the
                                // save.
                                var appWord = new Microsoft.Office.Interop.Word.Application();
                                var doc = appWord.Documents.Add(); // Create a new Word document
                                var ps = doc.PageSetup;

                                // 设置页边距
                                ps.LeftMargin = 31.75f;
                                ps.RightMargin = 31.75f;
                                ps.TopMargin = 31.75f;
                                ps.BottomMargin = 31.75f;

                                if (chkLayout.IsChecked.Value)
                                {
                                    
                                    // Every section heading uses the same style: Arial Black 18,
                                    // bold, italic and underlined, with no indent and 20-point
                                    // line spacing.
                                    AddText(doc, "LIGHTBAR CONFIGURATION", "Arial Black", 18, true, true, true, 0, 20);

                                    var now = DateTime.Now;
                                    // The name is made of the month, day, hour, minute, second and
                                    // millisecond, joined by underscores without zero padding;
                                    // including milliseconds keeps repeated exports from reusing a
                                    // name.
                                    string imageName = imagePath + now.Month.ToString() + "_" + now.Day.ToString() + "_" + now.Hour.ToString() + "_" + now.Minute.ToString() + "_" + now.Second.ToString() + "_" + now.Millisecond.ToString() + ".tif";
                                    // A detached canvas is rebuilt from cv_Step3's children and
                                    // rendered to an image, so the on-screen layout is never
                                    // changed.
                                    Canvas canvas = new Canvas();
                                    // Every Button on cv_Step3 is copied with the caption
                                    // "SPEAKER", whatever its own content is, keeping its
                                    // background, style and canvas position.
                                    foreach (var item in cv_Step3.Children.OfType<Button>())
                                    {
                                        Button target = new Button();
                                        target.Content = "SPEAKER";
                                        target.Background = item.Background;
                                        target.Style = item.Style;
                                        Canvas.SetLeft(target, Canvas.GetLeft(item));
                                        Canvas.SetTop(target, Canvas.GetTop(item));
                                        canvas.Children.Add(target);
                                    }

                                    // Light check boxes are added after the buttons, so they are
                                    // drawn above any speaker button that overlaps them.
                                    foreach (var item in cv_Step3.Children.OfType<LightCheckBox>())
                                    {
                                        LightCheckBox target = new LightCheckBox();
                                        target.Content = item.Content;
                                        target.Foreground = item.Foreground;
                                        target.Background = item.Background;
                                        target.Style = item.Style;
                                        Canvas.SetLeft(target, Canvas.GetLeft(item));
                                        Canvas.SetTop(target, Canvas.GetTop(item));
                                        canvas.Children.Add(target);
                                    }

                                    int labelLeft = 0;

                                    // The Front/Rear labels are shifted left as the bar gets
                                    // longer: for example, L54 places them at x = 60 and L66 at x
                                    // = 15; L72 and any unknown LengthID use 5.
                                    switch (SelLength.LengthID)
                                    {
                                        case "L42":
                                            labelLeft = 100;
                                            break;
                                        case "L48":
                                            labelLeft = 90;
                                            break;
                                        case "L54":
                                            labelLeft = 60;
                                            break;
                                        case "L60":
                                            labelLeft = 45;
                                            break;
                                        case "L66":
                                            labelLeft = 15;
                                            break;
                                        case "L72":
                                        default:
                                            labelLeft = 5;
                                            break;
                                    }

                                    // Front and Rear share the same x position and sit at y = 5
                                    // and y = 200, above and below the light row.
                                    var label = new Label();
                                    label.Content = "Front";
                                    label.FontSize = 12;
                                    Canvas.SetLeft(label, labelLeft);
                                    Canvas.SetTop(label, 5);
                                    canvas.Children.Add(label);

                                    var label2 = new Label();
                                    label2.Content = "Rear";
                                    label2.FontSize = 12;
                                    Canvas.SetLeft(label2, labelLeft);
                                    Canvas.SetTop(label2, 200);
                                    canvas.Children.Add(label2);

                                    // The cable-exit arrow label sits at y = 100, at x = 250 when
                                    // ExitCable equals the left default and at x = 300 otherwise,
                                    // so any other value is shown as a right exit.
                                    var cableExitText = "Cable Exit : Right >>>>> ";
                                    int cableExitLeft = 300;
                                    if (ExitCable.Equals(DefaultCable.cable.TheLeft))
                                    {
                                        cableExitText = "<<<<< Cable Exit : Left ";
                                        cableExitLeft = 250;
                                    }
                                    var labelText = new Label();
                                    labelText.Content = cableExitText;
                                    labelText.FontSize = 12;
                                    Canvas.SetLeft(labelText, cableExitLeft);
                                    Canvas.SetTop(labelText, 100);
                                    canvas.Children.Add(labelText);

                                    // Set the size of the canvas
                                    Size canvasSize = new Size(1500, 500);
                                    // The canvas is not in a visual tree, so it must be measured
                                    // and arranged here; Arrange gives it a RenderSize of 1500 by
                                    // 500, which sizes the bitmap below.
                                    canvas.Measure(canvasSize);
                                    canvas.Arrange(new Rect(canvasSize));

                                    // The bitmap takes RenderSize as its pixel size, 1500 by 500,
                                    // and stores 200 dpi as its resolution.
                                    double dpi = 200;

                                    // Create a RenderTargetBitmap
                                    RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap((int)canvas.RenderSize.Width, (int)canvas.RenderSize.Height, dpi, dpi, PixelFormats.Default);

                                    // Render the canvas onto the RenderTargetBitmap
                                    renderTargetBitmap.Render(canvas);

                                    // Create a PNG encoder and encode the RenderTargetBitmap
                                    var encoder = new PngBitmapEncoder();
                                    encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                                    // The stream is closed before AddImage runs, so the image file
                                    // is complete when Word reads it from disk.
                                    using (FileStream fileStream = File.OpenWrite(imageName))
                                    {
                                        encoder.Save(fileStream);
                                    }


                                    // Add the image to the Word document
                                    AddImage(doc, imageName);
                                }

                                // The sensor counts as enabled only when an ambient-light choice
                                // exists; in that case the delay name is read from SelectedDelay
                                // too, and otherwise both values print as "N/A".
                                if (chkLightSensor.IsChecked.Value)
                                {
                                    AddText(doc, "LIGHT SENSOR", "Arial Black", 18, true, true, true, 0, 20);
                                    string sensorState = "Disable";
                                    string ambientLight = "N/A";
                                    string delay = "N/A";
                                    if (SelectedAmbientLight != null)
                                    {
                                        sensorState = "Enable";
                                        ambientLight = SelectedAmbientLight.AmbientLightName;
                                        delay = SelectedDelay.DelayName;
                                    }
                                    string text = "";
                                    text += $" ▪ Sensor Setting：{sensorState}\n";
                                    text += $" ▪ Ambient Light：{ambientLight}\n";
                                    text += $" ▪ Delay：{delay}";
                                    AddText(doc, text, "Arial", 12, false, false, false, 0, 14);
                                }

                                if (chkDimValue.IsChecked.Value)
                                {


                                    // Each wire gets one bullet, in WireSeq order, with its color
                                    // placed directly before its name and its dim group value
                                    // after the colon.
                                    AddText(doc, $"DIM VALUE (HIGH/LOW SETTING)", "Arial Black", 18, true, true, true, 0, 20);
                                    string text = "";
                                    foreach (var w in Wire.OrderBy(o => o.WireSeq))
                                    {

                                        text += $" ▪ {w.WireColor}{w.WireName}：{w.DimGroupSet.DimGroupValue}\n";
                                    }

                                    // 刪除最後的換行符
                                    text = text.Substring(0, text.Length - 1);
                                    AddText(doc, text, "Arial", 12, false, false, false, 0, 14);
                                }

                                if (chkPrecedence.IsChecked.Value)
                                {
                                    // Precedence is shown only by position: with three wires, they
                                    // are numbered 1, 2 and 3 in ascending WireSeq order.
                                    int intSeq = 1;
                                    AddText(doc, $"PRECEDENCE", "Arial Black", 18, true, true, true, 0, 20);
                                    string text = "";
                                    foreach (var w in Wire.OrderBy(o => o.WireSeq))
                                    {
                                        text += $" {intSeq}.{w.WireColor}{w.WireName}\n";
                                        intSeq++;
                                    }

                                    // 刪除最後的換行符
                                    text = text.Substring(0, text.Length - 1);
                                    AddText(doc, text, "Arial", 12, false, false, false, 0, 14);
                                }

                                if (chkOutput.IsChecked.Value)
                                {
                                    AddText(doc, $"OUTPUT", "Arial Black", 18, true, true, true, 0, 20);
                                    // The brown output heading is fixed text; the list below marks
                                    // each wire Enable if its WireID appears in
                                    // Output1SelectedWires, and Disable otherwise.
                                    AddText(doc, $" ▪ BROWN：WARNING MODE SIGNAL", "Arial", 16, false, false, false, 0, 18);
                                    string text = "";
                                    foreach (var w in Wire.OrderBy(o => o.WireSeq))
                                    {
                                        string outputState = "Disable";
                                        if (Output1SelectedWires.FirstOrDefault(o => o.WireID.Equals(w.WireID)) != null)
                                        {
                                            outputState = "Enable";
                                        }
                                        text += $"  ․{w.WireColor}{w.WireName}：{outputState}\n";
                                    }
                                    text = text.Substring(0, text.Length - 1);
                                    AddText(doc, text, "Arial", 12, false, false, false, 0, 14);

                                    // The brown-white output has a single value: the name of the
                                    // selected Output2 entry.
                                    AddText(doc, $" ▪ BROWN - WHITE：CONTROL PANEL SIGNAL INDICATOR", "Arial", 16, false, false, false, 0, 18);
                                    AddText(doc, $"  ․{SelectedOutput2.Output2Name}", "Arial", 12, false, false, false, 0, 14);

                                }

                                // Each wire gets a bullet line in WireSeq order; its action list
                                // is added only in the expanded view.
                                if (chkOverview.IsChecked.Value)
                                {
                                    AddText(doc, $"OVERVIEW", "Arial Black", 18, true, true, true, 0, 20);
                                    foreach (var w in Wire.OrderBy(o => o.WireSeq))
                                    {
                                        AddText(doc, $" ▪ {w.WireColor}{w.WireName}", "Arial", 12, false, false, false, 0, 14);
                                        if (rdoExpanded.IsChecked.Value)
                                        {
                                            // The wire with WireID "PS", and a wire with no head
                                            // set, get only their heading line, with no action
                                            // list, even when the expanded view is chosen.
                                            if (!w.WireID.Equals("PS") && w.LightheadActionSetData.Count > 0)
                                            {
                                                string text = "";
                                                foreach (var wp in w.LightheadActionSetData)
                                                {
                                                    string actName = "";
                                                    string actValue = "Not Defined";
                                                    actName = wp.LHObjName.Replace(lblACT, "");
                                                    // An action with no flash stays "Not Defined"; a TA
                                                    // flash adds its arrow after the name, OFF prints
                                                    // "OFF", None prints "Not Defined", and any other
                                                    // type prints the flash's English name.
                                                    if (wp.LHFlash != null)
                                                    {
                                                        switch (wp.LHFlash.FlashType)
                                                        {
                                                            case FlashType.None:
                                                                actValue = "Not Defined";
                                                                break;
                                                            case FlashType.TA:
                                                                actValue = wp.LHFlash.FlashEngName + " - " + wp.LHFlash.TAArrow;
                                                                break;
                                                            case FlashType.OFF:
                                                                actValue = "OFF";
                                                                break;

                                                            default:
                                                                actValue = wp.LHFlash.FlashEngName;
                                                                break;

                                                        }
                                                    }

                                                    text += $"  ․{actName}：{actValue}\n";
                                                }
                                                text = text.Substring(0, text.Length - 1);
                                                // Action lines use a smaller 10-point font with
                                                // 12-point spacing, so they read as nested under the
                                                // wire's 12-point bullet.
                                                AddText(doc, text, "Arial", 10, false, false, false, 0, 12);
                                            }
                                        }
                                    }
                                }

                                // 保存文档
                                switch (fileDialog.FilterIndex)
                                {
                                    // The doc filter saves with Word's default document format,
                                    // and the pdf filter exports a PDF; any other index saves
                                    // nothing.
                                    case 1:
                                        doc.SaveAs2(fileDialog.FileName, WdSaveFormat.wdFormatDocumentDefault);
                                        break;

                                    case 2:
                                        doc.ExportAsFixedFormat(fileDialog.FileName, WdExportFormat.wdExportFormatPDF);
                                        break;
                                    default:
                                        break;
                                }
                                // Passing false closes the document and Word without saving again
                                // or prompting, because the file was already written above.
                                doc.Close(false);
                                appWord.Quit(false);
                            }));

                        });
                        // Awaited, so the dispatcher is free to run the work above meanwhile.
                        await tExport;
                        // This line is reached only when the awaited task completed without an
                        // exception; a failed export skips it and goes straight to the log.
                        MessageBox.Show("Export Completed!", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions thrown inside the dispatched lambda reach here through the
                        // awaited task.
                        log.Error("ShowExportFunctions " + ex.ToString());
                    }

                });
            }
        }
        /// <summary>
        /// Appends one paragraph at the end of the document, sets the font and paragraph format on
        /// its range, then writes the text with a trailing newline. Word expects integers for Bold
        /// and Italic, so true becomes 1 and false becomes 0. The indentation value is applied to
        /// the right indent; every shown call passes 0. Font size and line spacing are in points.
        /// </summary>
        private void AddText(Document doc, string text, string fontName = "Arial", int size = 10, bool bold = false, bool italic = false, bool underline = false, int indentation = 0, int lineSpacing = 15)
        {
            var paragraph = doc.Paragraphs.Add().Range;
            paragraph.Font.Name = fontName;
            paragraph.Font.Size = size;
            paragraph.Font.Bold = Convert.ToInt32(bold);
            paragraph.Font.Italic = Convert.ToInt32(italic);
            paragraph.Font.Underline = (underline == true ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone);
            paragraph.ParagraphFormat.RightIndent = indentation;
            paragraph.ParagraphFormat.LineSpacing = lineSpacing;
            paragraph.Text = text + "\n";
        }

        /// <summary>
        /// Appends a paragraph at the end of the document and inserts the image from the file path
        /// as an inline picture, so the file must exist when this runs. The paragraph is centered
        /// and followed by 10 points of space.
        /// </summary>
        private void AddImage(Document doc, string imagePath)
        {
            var paragraph = doc.Paragraphs.Add().Range;
            paragraph.InlineShapes.AddPicture(imagePath);
            paragraph.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            paragraph.ParagraphFormat.SpaceAfter = 10;
        }
    }
}
