/*
 * Produces a text listing of a folder tree, each folder name upper-cased with its files indented
 * beneath it and the file version shown for .dll and .exe files. The static entry point creates an
 * instance whose constructor walks the whole tree into a shared StringBuilder, then returns its
 * text.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using Teldalia.Common.Generic;

namespace Teldalia.Common.FileIO
{
    public class DirectoryLister
    {
        const int INDENT_SIZE = 5;
        string padFolder = "";
        string padFile = "   ";
        int depth = 0;
        StringBuilder output = new StringBuilder();

        public static string GetDirectoryListing(string startFolder)
        {
            DirectoryLister dl = new DirectoryLister(startFolder);         
            return dl.output.ToString();
        }

        private DirectoryLister(string sFolder)
        {
            DirectoryInfo diTop = new DirectoryInfo(sFolder);
            RecurseFolder(diTop);
        }

        private void RecurseFolder(DirectoryInfo folder)
        {
            try
            {
                // Pads are recomputed from depth on each call because the fields are shared across
                // the recursion; at depth 1 folders get 5 spaces and files 12.
                padFolder = new string(' ', INDENT_SIZE * depth);
                padFile = new string(' ', INDENT_SIZE * (depth + 1) + 2);

                output.AppendLine(padFolder + folder.FullName.ToUpperInvariant());

                foreach (FileInfo file in folder.GetFiles())
                {
                    string fileName = file.Name;
                    string extLower = file.Extension.ToLowerInvariant();
                    
                    bool foundVersion = false;
                    if (extLower == ".dll" || extLower == ".exe")
                    {
                        FileVersionInfo fv = FileVersionInfo.GetVersionInfo(file.FullName);
                        // A file with no version resource has a null FileVersion and falls through
                        // to the plain name line.
                        if (fv.FileVersion != null)
                        {
                            output.AppendLine(padFile + fileName + " [" + fv.FileVersion + "]");
                            foundVersion = true;
                        }
                    }
                    if (!foundVersion) { output.AppendLine(padFile + fileName); }
                }

                foreach (DirectoryInfo subFolder in folder.GetDirectories())
                {
                    // Depth is raised only around the recursive call so sibling folders keep the
                    // parent's level.
                    depth++;
                    RecurseFolder(subFolder);
                    depth--;
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // A folder that is not found is logged and skipped, and the caller's loop goes on
                // with its siblings; other exception types are not caught here.
                LogWriter.WriteLogEntry(ex.Message);
            }
        }

    }
}
