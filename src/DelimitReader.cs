/*
 * Keeps a semicolon-separated text file in memory as a list of string arrays, one per line, so
 * rows and fields can be read, added, replaced or removed by index. The constructor loads the
 * whole file once, and saveFile rewrites the whole file from the list, so edits exist only in
 * memory until it is called. Read and write failures are shown in a message box instead of being
 * thrown. Most index-based readers return an empty string or an empty array for an out-of-range
 * row.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace zalromex {
    class DelimitReader
    {
        /// <summary>
        /// Kept so that saveFile writes back to the same path the rows were loaded from.
        /// </summary>
        string filename = "";
        ArrayList arData = new ArrayList();

        public DelimitReader(string filename)
        {
            this.filename = filename;

            // A missing file leaves the list empty but keeps the path, so a later saveFile creates
            // the file.
            if (!File.Exists(filename))
                return;

            string[] lines;

            try
            {
                lines = File.ReadAllLines(filename);
            }
            catch (Exception error)
            {
                MessageBox.Show("Companies file could not be read.\n\n" + error.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (lines.Length == 0)
                return;
           
            // Split keeps empty fields, so "a;;b" becomes three parts with an empty middle one,
            // and each field stays in its column position.
            foreach (string line in lines)
                arData.Add(line.Split(';'));
        }

        public void addEntry(string sText)
        {
            arData.Add(sText.Split(';'));
        }

        public void updateEntry(int index, string sText)
        {
            if (index < 0 || index > arData.Count - 1) return;
            // Inserting before removing replaces the row in place: rows a,b,c updated at index 1
            // become a,new,b,c and then a,new,c.
            arData.Insert(index, sText.Split(';'));
            arData.RemoveAt(index + 1 );
        }

        public void removeEntry(int index)
        {
            if (index < 0 || index > arData.Count - 1) return;
            arData.RemoveAt(index);
        }

        public void saveFile()
        {
            string[] sData = new string[arData.Count];

            for( int i = 0; i < arData.Count; i++)
                sData[i] = string.Join(";", (string[])arData[i]);
            

            try
            {
                File.WriteAllLines(filename, sData);
            }
            catch (Exception error)
            {
                MessageBox.Show("Companies file could not be written.\n\n" + error.Message, "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string getEntry(int index, string sJoin) {
            if (index < 0 || index > arData.Count - 1) return "";
            // The caller chooses the separator, so a row can be shown with a different delimiter
            // than the one the file uses.
            return string.Join(sJoin, (string[])arData[index]);
        }

        public string[] getRow(int index)
        {
            string[] sData = new string[0];
            if (index < 0 || index > arData.Count - 1) return sData;
            // Returns the stored array itself, so changing its elements changes the row that
            // saveFile writes.
            sData = (string[])arData[index];
            return sData;
        }

        public string getPart(int index, int partIndex)
        {
            if (index < 0 || index > arData.Count - 1) return "";
            if (partIndex < 0 || partIndex > ((string[])arData[index]).Length - 1) return "";
            string[] sParts = (string[])arData[index];
            return sParts[partIndex];
        }

        public string[] getColumn(int index)
        {
            string[] sData = new string[0];
            sData = new string[arData.Count];
            for (int i = 0; i < arData.Count; i++)
            {
                string[] sParts = (string[])arData[i];
                sData[i] = sParts[index];
            }
            return sData;
        }
    }
}
