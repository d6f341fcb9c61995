/*
 * Starts stubs/board.py with python3, reads the pseudo-terminal path from its first output line,
 * and collects the rest of its output on a background thread. Unless open is false, it types that
 * path into serialCtrl1's port box and opens the port on the UI thread, then waits until the port
 * is open. Send writes a command and waits for a new "sent" line. Dispose closes the port if it is
 * open and kills the script.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace PrileRex.Tests
{
    /// <summary>
    /// The stand-in board on a pseudo-terminal, with shareOCX.serialCtrl1 opened on it.
    /// </summary>
    sealed class Board : IDisposable
    {
        private readonly Process process;
        public readonly List<string> Lines = new List<string>();

        public Board(bool open = true)
        {
            Ui.Run(() => { });
            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Ui.Root, "stubs", "board.py")) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // The first line must be the device path. It is read before the reader thread starts,
            // so it never enters Lines.
            string pty = process.StandardOutput.ReadLine();
            new System.Threading.Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lock (Lines) Lines.Add(line);
                }
            }) { IsBackground = true }.Start();
            if (open)
            {
                Ui.Run(() =>
                {
                    ((ComboBox)Ui.Get(shareOCX.serialCtrl1, "comboBox1")).Text = pty;
                    shareOCX.serialCtrl1.serialPortCtrl();
                });
                Ui.WaitFor(() => shareOCX.serialCtrl1.mySerialPort.IsOpen, "the port to open");
            }
        }

        /// <summary>Sends one command to the board and waits until it has written the frame.</summary>
        public void Send(string command)
        {
            int count;
            // Counting the "sent" lines before writing lets Send recognise this command's
            // confirmation even when earlier confirmations are already in Lines.
            lock (Lines) count = Lines.FindAll(line => line != null && line.StartsWith("sent")).Count;
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
            Ui.WaitFor(() => { lock (Lines) return Lines.FindAll(line => line != null && line.StartsWith("sent")).Count > count; }, "the board to send " + command);
        }

        public bool Printed(string text)
        {
            lock (Lines) return Lines.Contains(text);
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // The serialPortCtrl call that opened the port is made again only while the port
                // is open.
                if (shareOCX.serialCtrl1.mySerialPort.IsOpen) shareOCX.serialCtrl1.serialPortCtrl();
            });
            process.Kill();
            process.WaitForExit();
        }
    }
}
