/*
 * Renders an SVG image inside a browser control whenever Source is set. ShowSvg converts the
 * source through ValidImageFile into a temporary file, reads that file into memory and deletes it.
 * It then writes the markup into an HTML page sized to the viewer's root element. Each step is
 * logged through GTDLogger.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Controls;
using GarneLio.GTD.CommunicationLayer.Logging;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.PresentationLayer.Utilities;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class SvgViewer : UserControl, INotifyPropertyChanged
    {
        private string title;
        private string source;

        public SvgViewer()
            => InitializeComponent();

        public string Title
        {
            get => this.title;
            set
            {
                this.title = value;
                this.RaisePropertyChanged(nameof(Title));
            }
        }

        public string Source
        {
            get => this.source;
            set
            {
                this.source = value;
                this.RaisePropertyChanged(nameof(Source));
                // Rendering happens in the setter itself, so it uses whatever size the root
                // element has at that moment; before layout, ActualWidth and ActualHeight are 0.
                this.ShowSvg();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null)
                return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ShowSvg()
        {
            string toTempFile;
            // The converter is disposed right after it yields the temp file path; the file itself
            // is removed further down.
            using (ValidImageFile validImageFile = new ValidImageFile(this.Source))
            {
                toTempFile = validImageFile.ConvertSvgFileToTempFile();
                GTDLogger.Instance.LogInformation(nameof(SvgViewer), OperationType.Void, GTDSource.BusinessLayer, "Converted to temp file " + toTempFile + " out of source", (string)null, 0.0M, (byte[])null, (string[])null);
            }
            // The browser gets whole-pixel sizes; for example, 412.6 rounds to 413.
            this.Browser.Width = Math.Round(this.SvgViewerRoot.ActualWidth, 0);
            this.Browser.Height = Math.Round(this.SvgViewerRoot.ActualHeight, 0);
            StreamReader streamReader = new StreamReader(toTempFile);
            string str1 = streamReader.ReadToEnd();
            streamReader.Close();
            GTDLogger.Instance.LogInformation(nameof(SvgViewer), OperationType.Void, GTDSource.BusinessLayer, "Read da file", (string)null, 0.0M, (byte[])null, (string[])null);
            // The file has been read in full before this point, so deleting it does not affect the
            // markup held in str1.
            if (File.Exists(toTempFile))
            {
                File.Delete(toTempFile);
                GTDLogger.Instance.LogInformation(nameof(SvgViewer), OperationType.Void, GTDSource.BusinessLayer, "Deleted " + toTempFile, (string)null, 0.0M, (byte[])null, (string[])null);
            }
            else
                GTDLogger.Instance.LogInformation(nameof(SvgViewer), OperationType.Void, GTDSource.BusinessLayer, "Converted file " + toTempFile + " does not exist", (string)null, 0.0M, (byte[])null, (string[])null);
            // Every occurrence of the fixed marker text in the markup is replaced by the color
            // name black before display.
            string str2 = str1.Replace("<<<<encodesomething>>>>", "black");
            // The image uses the unrounded size. For example, 412.6 becomes "width:412.6px", so it
            // can differ slightly from the browser size. The drawing is put into the page itself,
            // and the page asks for the browser's newest mode, which shows SVG.
            this.Browser.NavigateToString("<!DOCTYPE html>\r\n<html>\r\n<head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"></head>\r\n<body>\r\n<div style=\"height:" + this.SvgViewerRoot.ActualHeight + "px;width:" + this.SvgViewerRoot.ActualWidth + "px\">" + str2 + "</div>\r\n</body>\r\n</html>");
            // A final log entry records the information GTDGeneratedFileChecker returns for the
            // source.
            GTDLogger.Instance.LogInformation(nameof(SvgViewer), OperationType.Void, GTDSource.BusinessLayer, GTDGeneratedFileChecker.GetSvgInformation(this.Source), (string)null, 0.0M, (byte[])null, (string[])null);
        }
    }
}
