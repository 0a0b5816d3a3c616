/*
 * Records files and folders created under Program Files. A FileSystemWatcher on each folder
 * reports creations, and each new path is kept once in Items. A newly created folder gets a
 * watcher of its own, because these watchers see only the direct children of their folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace LanneVia
{
    public class SELRALINFileDetectItem
    {
        /// <summary>
        /// Event data of the creation; its FullPath identifies the item.
        /// </summary>
        public FileSystemEventArgs fsArg;
    }
    public class SELRALINFileDetect
    {
        private List<FileSystemWatcher> m_watcher = new List<FileSystemWatcher>();
        private List<SELRALINFileDetectItem> m_Item = new List<SELRALINFileDetectItem>();
        public SELRALINFileDetect()
        {
            // Watching starts in the constructor, without any further call.
            AddFolder(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\");
        }
        public void AddFolder(string _strName)
        {
            AddFolder(_strName, "*.*");
        }
        public void AddFolder(string _strName, string _filter)
        {
            // The constructor throws for a folder that does not exist; when called from
            // fsw_Created, that error is caught there.
            FileSystemWatcher fsw = new FileSystemWatcher(_strName, _filter);
            fsw.Created += fsw_Created;
            fsw.NotifyFilter = (NotifyFilters.FileName | (NotifyFilters.DirectoryName | (NotifyFilters.LastWrite | NotifyFilters.LastAccess)));
            fsw.EnableRaisingEvents = true;
            // Created events of several watchers arrive on pool threads at the same time.
            lock (m_watcher)
                m_watcher.Add(fsw);
        }

        /// <summary>
        /// Adds the item unless one with the same FullPath is already stored, so repeated events
        /// for a path keep only the first.
        /// </summary>
        private void Add(SELRALINFileDetectItem w)
        {
            lock (m_Item)
            {
                foreach (SELRALINFileDetectItem item in m_Item)
                {
                    if (item.fsArg.FullPath == w.fsArg.FullPath)
                        return;
                }
                m_Item.Add(w);
            }
        }


        private void fsw_Created(object sender, FileSystemEventArgs e)
        {
            try
            {
                var detectItem = new SELRALINFileDetectItem();
                detectItem.fsArg = e;
                // The path is stored before its attributes are read, so it is kept even when the
                // file is already gone and GetAttributes throws.
                Add(detectItem);
                FileAttributes attr = File.GetAttributes(e.FullPath);
                if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    Trace.Write("폴더 생성:" + e.FullPath);
                    // New folders get their own watcher, so files created inside them later are
                    // reported too; subfolders that already existed when watching began get none.
                    AddFolder(e.FullPath);
                }
                else
                {
                    Trace.Write("파일 생성:" + e.FullPath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Out-of-range reads return null, and out-of-range writes are ignored.
        /// </summary>
        private FileSystemWatcher this[int index]
        {
            get
            {
                try
                {
                    return m_watcher[index];
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    m_watcher[index] = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, and Add locks that same object; setting it
        /// replaces the list that later events are added to.
        /// </summary>
        public List<SELRALINFileDetectItem> Items
        {
            get { return m_Item; }
            set { m_Item = value; }
        }
    }
}
