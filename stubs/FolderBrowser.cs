// Stand-in for the outside folder picker Microsoft.Samples.WinForms.Extras.FolderBrowser: shows
// the framework's folder dialog; DirectoryPath is the folder chosen.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.Samples.WinForms.Extras
{
    public class FolderBrowser : Component
    {
        public enum FolderID { NetworkNeighborhood }

        public bool OnlyFilesystem { get; set; }
        public bool SelectComputer { get; set; }
        public FolderID StartLocation { get; set; }
        public string DirectoryPath { get; private set; } = "";

        public DialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // This machine has no network neighbourhood to start in; the computer's root is
                // the nearest place.
                dialog.RootFolder = Environment.SpecialFolder.MyComputer;
                dialog.ShowNewFolderButton = !OnlyFilesystem;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    DirectoryPath = dialog.SelectedPath ?? "";
                return result;
            }
        }
    }
}
