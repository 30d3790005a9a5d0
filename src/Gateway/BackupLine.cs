/*
 * Holds one line as its index, its raw bytes and a flag marking it blank.
 */
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;


using System.Net.Sockets;

namespace Gateway {
    public struct BackupLine {
        public int lineIndex;
        public byte[] byteList;
        public bool blankLine;
    }
}
