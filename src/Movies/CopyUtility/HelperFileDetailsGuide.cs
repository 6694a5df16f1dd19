/*
 * Collects the files and folders under one or more source paths, checks a destination folder for
 * write access and free space, then copies or moves the collected entries there while moving a
 * WinForms progress bar in one-megabyte steps. The constructors walk each source recursively with
 * IterateAndGetNames, which fills the report's ValidList with folders ahead of their contents,
 * puts paths that do not exist in SkipList, and adds each file's size in megabytes. setDestination
 * has to run before startCopy or startMove, because both do nothing unless the report has a
 * Destination, write is allowed and IsSizeAvailable is true. copy and move share the mbCopied and
 * byteCopied counters, so progress carries across files. Bar updates go through
 * WinDisplayControllor.MDIParent.Invoke whenever they are called off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Movies.CopyUtility
{
    class HelperFileDetailsGuide
    {
        /// <summary>
        /// Shared result of the whole run: the constructors fill its lists and Size, setDestination
        /// fills the destination fields, and the transfers add entries to SkipList.
        /// </summary>
        private DTOFileMovementReport fileReport;
        /// <summary>
        /// Stays null unless startCopy or startMove gets a bar, so the progress methods can be
        /// reached without one.
        /// </summary>
        private ProgressBar progressBar;

        /// <summary>
        /// Off the UI thread it calls itself again through MDIParent.Invoke, which runs it on the
        /// UI thread, where the else branch sets Maximum; it does not check for a null bar, so
        /// callers set progressBar first.
        /// </summary>
        private void updateProgressMax(int value)
        {
            if (this.progressBar.InvokeRequired)
            {
                SetProgressMax dlgt = new SetProgressMax(updateProgressMax);
                WinDisplayControllor.MDIParent.Invoke(dlgt, new object[] { value });
            }
            else
            {
                progressBar.Maximum = value;
            }
        }
        /// <summary>
        /// Marshals like updateProgressMax, but failures are only reported, because a value above
        /// Maximum throws and must not stop the transfer. Without a bar there is nothing to update.
        /// </summary>
        private void updateProgress(int value)
        {
            if (this.progressBar == null)
                return;
            if (this.progressBar.InvokeRequired)
            {
                try
                {
                    SetProgressValue dlgt = new SetProgressValue(updateProgress);
                    WinDisplayControllor.MDIParent.Invoke(dlgt, new object[] { value });
                }
                catch (Exception ex1)
                {
                    HelperContentProvider.OmitWarning(ex1);
                }
            }
            else
            {
                try
                {
                    progressBar.Value = value;
                }
                catch (Exception ex)
                {
                    HelperContentProvider.OmitWarning(ex);
                }
            }
        }

        /// <summary>
        /// 1,048,576 bytes; it is the unit for every size in the report and the length of the copy
        /// buffer.
        /// </summary>
        private int mbSize = 1024 * 1024;
        /// <summary>
        /// Created on the first copy and reused for every later file.
        /// </summary>
        private byte[] buf = null;
        /// <summary>
        /// Whole megabytes moved so far, used as the bar value; byteCopied holds the leftover
        /// bytes, e.g. two 0.6 MB files leave 1.2 MB, which becomes mbCopied 1 and about 0.2 MB
        /// left over.
        /// </summary>
        private int mbCopied = 0;
        private long byteCopied = 0;

        /// <summary>
        /// Passing null as the base makes each source's parent folder the base, so entries are
        /// named relative to that parent.
        /// </summary>
        public HelperFileDetailsGuide(String sources)
        {
            fileReport = new DTOFileMovementReport();
            IterateAndGetNames(sources, null);
        }
        public HelperFileDetailsGuide(List<String> sources)
        {
            fileReport = new DTOFileMovementReport();
            foreach (String source in sources)
            {
                IterateAndGetNames(source, null);
            }
        }
        /// <summary>
        /// Only element 1 of each array is read as the path; element 0 is ignored.
        /// </summary>
        public HelperFileDetailsGuide(List<String[]> sources)
        {
            fileReport = new DTOFileMovementReport();
            foreach (String[] source in sources)
            {
                IterateAndGetNames(source[1], null);
            }
        }
        /// <summary>
        /// Gives true as soon as the directory's explicit or inherited rules include any Allow
        /// rule, whatever account or right that rule covers; gives false when there is none or when
        /// reading the access control list throws, which is reported and not passed on.
        /// </summary>
        public static bool isWriteAllowed(String destination)
        {
            bool retValue = false;
            try
            {
                AuthorizationRuleCollection rules = System.IO.Directory.GetAccessControl(destination).GetAccessRules(true, true, typeof(NTAccount));
                foreach (FileSystemAccessRule theRule in rules)
                {
                    if (theRule.AccessControlType
                       == AccessControlType.Allow)
                    {
                        retValue = true;
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                retValue = false;
                HelperContentProvider.OmitWarning(ex);                
            }
            return retValue;
        }

        public DTOFileMovementReport setDestination(String destination)
        {
            // Clearing first means a missing or read-only destination returns a report that shows
            // no space and no write access.
            fileReport.AvailableSize = 0;
            fileReport.IsDestinationWriteAllowed = false;

            if (Directory.Exists(destination))
            {
                bool isW =  isWriteAllowed(destination);
                fileReport.IsDestinationWriteAllowed = isW;
                if (!isW)
                    return fileReport;

                DriveInfo dr = new DriveInfo(destination);
                if (dr.IsReady)
                {
                    // Free bytes become megabytes, e.g. 5,368,709,120 bytes gives 5120.
                    double size = Convert.ToDouble(dr.AvailableFreeSpace);
                    fileReport.AvailableSize = size / mbSize;
                    fileReport.IsDestinationWriteAllowed = true;
                    fileReport.Destination = destination;
                }
            }
            return fileReport;
        }

        public DTOFileMovementReport getReport()
        {
            return fileReport;
        }

        private void IterateAndGetNames(String sourceDir, String baseName)
        {
            // Trailing separator is removed so LastIndexOf finds the parent separator instead of
            // the last character.
            if (sourceDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sourceDir = (sourceDir.Substring(0, sourceDir.Length - 1));

            // For "C:\Movies\Film" the base is "C:\Movies\", so the entries become "Film",
            // "Film\a.avi" and so on; recursive calls pass this base down unchanged.
            if (baseName == null)
                baseName = (sourceDir.Substring(0, sourceDir.LastIndexOf(Path.DirectorySeparatorChar) + 1));

            // A path that is neither a folder nor a file goes to SkipList with its relative name.
            if (Directory.Exists(sourceDir) || File.Exists(sourceDir))
            {
                FileInfo fileRow = new FileInfo(sourceDir);
                if (Directory.Exists(sourceDir))
                {
                    String dirName = getNameAfterBase(sourceDir, baseName);
                    DTOFileMovementDetails newEntry = new DTOFileMovementDetails(dirName, baseName, false);
                    // The folder is listed before anything inside it, so a transfer that walks
                    // ValidList in order creates each folder before writing into it.
                    fileReport.ValidList.Add(newEntry);

                    DirectoryInfo currentDir = new DirectoryInfo(sourceDir);
                    // Subfolders are walked before the files of the same folder.
                    foreach (DirectoryInfo subDir in currentDir.GetDirectories())
                    {
                        String fullName = subDir.FullName;
                        IterateAndGetNames(fullName, baseName);
                    }

                    foreach (FileInfo subFile in currentDir.GetFiles())
                    {
                        String fullName = subFile.FullName;
                        IterateAndGetNames(fullName, baseName);
                    }
                }
                else
                {
                    String fileName = getNameAfterBase(sourceDir, baseName);
                    DTOFileMovementDetails newEntry = new DTOFileMovementDetails(fileName, baseName, true);
                    fileReport.ValidList.Add(newEntry);

                    // Bytes become megabytes, e.g. 524,288 bytes adds 0.5 to Size.
                    double fileSize = Convert.ToDouble((fileRow.Length));
                    fileSize /= mbSize;
                    fileReport.Size += fileSize;
                }
            }
            else
            {
                String fileName = getNameAfterBase(sourceDir,baseName);
                DTOFileMovementDetails newEntry = new DTOFileMovementDetails(fileName,baseName,false);
                fileReport.SkipList.Add(newEntry);
            }
        }
        /// <summary>
        /// Removes the base prefix, e.g. "C:\Movies\Film\a.avi" with base "C:\Movies\" gives
        /// "Film\a.avi"; a path that does not start with the base comes back whole.
        /// </summary>
        private String getNameAfterBase(String dir, String baseDir)
        {
            String retValue = "";
            if(dir.StartsWith(baseDir))
            {
                retValue = dir.Substring(baseDir.Length, dir.Length - baseDir.Length);
            }
            else
            {
                retValue = dir;
            }
            return retValue;
        }
        public double getTotalSize()
        {
            return (fileReport.Size);
        }

        public String getName(String fullName)
        {
            String nameRetVal = null;
            if (fullName != null)
            {
                // Trailing separator is dropped so a folder path yields its last segment; a path
                // with no separator returns null.
                if (fullName.EndsWith(Path.DirectorySeparatorChar.ToString()) && fullName.Length > 1)
                    fullName = fullName.Substring(0, fullName.Length - 1);
                // For "C:\Movies\Film" this is the index after the last separator, so the result
                // is "Film".
                int locationOfFileName = fullName.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                if (fullName.Length > 0 && locationOfFileName > 0)
                {
                    nameRetVal = fullName.Substring(locationOfFileName, fullName.Length - locationOfFileName);
                }
            }
            return nameRetVal;
        }

        public bool startCopy(ProgressBar bar)
        {
            // All three gates come from setDestination and the report; if any fails, nothing is
            // copied and the bar is left untouched.
            if (fileReport.Destination != null &&
                fileReport.IsDestinationWriteAllowed == true &&
                fileReport.IsSizeAvailable == true)
            {
                if (bar != null)
                {
                    this.progressBar = bar;
                    // Convert.ToInt32 rounds Size to the nearest whole number, e.g. 2.4 MB gives
                    // 2, so Maximum is 3; the extra 1 leaves room for the final fill.
                    updateProgressMax(Convert.ToInt32(fileReport.Size) + 1);
                }

                String dest = fileReport.Destination;
                if (!dest.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    dest += Path.DirectorySeparatorChar;
                foreach (DTOFileMovementDetails detail in fileReport.ValidList)
                {
                    // Existence is checked again at copy time, so entries removed since the
                    // constructor ran are moved to SkipList.
                    if ((File.Exists(detail.BaseFolder + detail.Name)) || (Directory.Exists(detail.BaseFolder + detail.Name)))
                    {
                        if (detail.IsFile)
                        {
                            copy(detail.BaseFolder + detail.Name, dest + detail.Name);
                        }
                        else
                        {
                            // The destination, ended with a separator above, is concatenated
                            // with the relative name.
                            Directory.CreateDirectory(dest + detail.Name);
                        }
                    }
                    else
                    {
                        fileReport.SkipList.Add(detail);
                    }
                }
                // The last part below one megabyte never advances the bar, so it is filled here.
                if (bar != null)
                    updateProgress(Convert.ToInt32(fileReport.Size) + 1);
            }
            return false;
        }
        public bool startMove(ProgressBar bar)
        {
            if (fileReport.Destination != null &&
                fileReport.IsDestinationWriteAllowed == true &&
                fileReport.IsSizeAvailable == true)
            {
                if (bar != null)
                {
                    this.progressBar = bar;
                    updateProgressMax(Convert.ToInt32(fileReport.Size) + 1);
                }

                String dest = fileReport.Destination;
                if (!dest.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    dest += Path.DirectorySeparatorChar;
                // forDeleteChild holds source files to delete after copying across drives;
                // forDeleteParent holds source folders in ValidList order, parents before
                // children.
                List<String> forDeleteParent = new List<String>();
                List<String> forDeleteChild = new List<String>();
                foreach (DTOFileMovementDetails detail in fileReport.ValidList)
                {
                    if ((File.Exists(detail.BaseFolder + detail.Name)) || (Directory.Exists((detail.BaseFolder + detail.Name))))
                    {
                        if (detail.IsFile)
                        {
                            // A same-drive file is renamed in place, or listed as skipped when that
                            // fails; otherwise it is copied and the source is deleted only after
                            // every copy has finished.
                            if (isSameDriveMove(detail.BaseFolder, dest))
                            {
                                if (!move(detail.BaseFolder + detail.Name, dest + detail.Name))
                                    fileReport.SkipList.Add(detail);
                            }
                            else
                            {
                                if (copy(detail.BaseFolder + detail.Name, dest + detail.Name))
                                    forDeleteChild.Add(detail.BaseFolder + detail.Name);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(dest + detail.Name);
                            forDeleteParent.Add(detail.BaseFolder + detail.Name);
                        }
                    }
                    else
                    {
                        fileReport.SkipList.Add(detail);
                    }
                }

                // Sources are deleted only when copy returned true; an exception in copy leaves
                // the method before any deletion.
                foreach (String file in forDeleteChild)
                {
                    File.Delete(file);
                }

                // Reversing puts children ahead of parents, so inner folders empty out and are
                // removed before their parent is tested.
                forDeleteParent.Reverse();
                foreach (String dir in forDeleteParent)
                {
                    // Only empty folders are removed, so a folder that still holds a skipped or
                    // failed file stays, along with its parents.
                    if (Directory.GetDirectories(dir).Length == 0 && Directory.GetFiles(dir).Length == 0)
                    {
                        Directory.Delete(dir);
                    }
                }
                if (bar != null)
                    updateProgress(Convert.ToInt32(fileReport.Size) + 1);
            }
            return false;
        }
        /// <summary>
        /// Compares only the first character, e.g. "D:\a\" and "D:\b\" count as the same drive.
        /// </summary>
        private bool isSameDriveMove(String src, String dest)
        {
            return ((dest.StartsWith(src.Substring(0, 1))));
        }
        private bool move(String srcfilename, String destfilename)
        {
            bool retValue = false;
            try
            {
                File.Move(srcfilename, destfilename);
                retValue = true;
            }
            catch (Exception ex)
            {
                HelperContentProvider.OmitWarning(ex);
            }
            if (retValue)
            {
                // Size is read at the destination because the source path is gone after the move.
                FileInfo fileRow = new FileInfo(destfilename);
                long fileSize = (fileRow.Length);
                // A 2.5 MB file (2,621,440 bytes) gives lastBytes 524,288 and noOfMegaBytes 2.
                int lastBytes = (int)(fileSize % mbSize);
                int noOfMegaBytes = (int)((fileSize - lastBytes) / (mbSize));

                mbCopied += noOfMegaBytes;
                byteCopied += lastBytes;
                // The leftover bytes carry across files, and a full megabyte of them becomes one
                // more step on the bar.
                if (byteCopied >= mbSize)
                {
                    byteCopied -= mbSize;
                    mbCopied++;
                }
                updateProgress(mbCopied);
            }
            return retValue;
        }
        /// <summary>
        /// Returns false only when the source is missing; errors from opening, reading or writing
        /// propagate to the caller after the finally block runs.
        /// </summary>
        private bool copy(String srcfilename, String destfilename)
        {
            if (!File.Exists(srcfilename))
                return false;
            if (buf == null)
                buf = new byte[mbSize];
            Stream srcFile = File.OpenRead(srcfilename);
            Stream dstFile = null;
            try
            {
                // FileMode.Create overwrites a file that already exists at the destination.
                dstFile = File.Open(destfilename, FileMode.Create);
                BinaryReader rdFile = new BinaryReader(srcFile);
                BinaryWriter wrFile = new BinaryWriter(dstFile);
                int numBytes;
                do
                {
                    // Reads up to one megabyte into the shared buffer.
                    numBytes = rdFile.Read(buf, 0, mbSize);

                    if (numBytes <= 0)
                        break;

                    wrFile.Write(buf, 0, numBytes);
                    byteCopied += numBytes;
                    // The bar moves once each time the running leftover goes over one megabyte, so
                    // it counts the whole transfer, not each file on its own.
                    if (byteCopied > mbSize)
                    {
                        mbCopied++;
                        byteCopied -= mbSize;
                        updateProgress(mbCopied);
                    }
                } while (numBytes >= mbSize);

                // Closing the reader and writer also closes their streams; the later Close calls
                // in finally then have no effect.
                rdFile.Close();
                wrFile.Close();
            }
            finally
            {
                // Closes both files also when opening the destination, a read or a write fails.
                srcFile.Close();
                if (dstFile != null)
                    dstFile.Close();
            }
            return true;
         }

        /// <summary>
        /// Delegate types that let updateProgressMax and updateProgress pass themselves with their
        /// int argument to Control.Invoke.
        /// </summary>
        private delegate void SetProgressMax(int val);
        private delegate void SetProgressValue(int val);
    }
}
