/*
 * Runs a minimal SMTP server for tests on a loopback port the operating system picks. The
 * constructor starts listening and serves connections one at a time on a background task. Every
 * command gets a success reply, and the text of each DATA section is recorded in Messages. Dispose
 * stops the listener, which makes the pending accept throw and ends the serving loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace CalviNor.Tests
{
    // Test helper: a local SMTP server on 127.0.0.1 that takes every message and keeps its data.
    public sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port, which Port reads back once the
        /// listener has started.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Task serving;

        /// <summary>
        /// The serving task adds to this list under a lock on the list itself, so readers on other
        /// threads need the same lock while the server runs.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Meaningful only after Start, which the constructor calls before anything else.
        /// </summary>
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public SmtpSink()
        {
            listener.Start();
            // Serve runs on the thread pool, so construction returns at once with the listener
            // already accepting.
            serving = Task.Run(() => Serve());
        }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                // Once Dispose stops the listener the accept throws; the catch turns that into the
                // end of the loop.
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                // Replies use CRLF line ends as SMTP requires and flush after every line, so each
                // reply reaches the client before the next read blocks. A second client waits
                // until this one quits or disconnects.
                using (client)
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream, Encoding.ASCII))
                using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    // The greeting goes out first, before the client sends any command.
                    writer.WriteLine("220 localhost SMTP sink");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Commands are matched case-insensitively by prefix, so HELO, EHLO, MAIL
                        // FROM, RCPT TO and anything else fall through to a plain 250.
                        string command = line.ToUpperInvariant();
                        if (command.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var data = new StringBuilder();
                            // Data runs until a line holding only "." and a leading ".." loses one
                            // dot (SMTP dot-stuffing): "..x" is stored as ".x". If the client
                            // disconnects mid-data, the partial text is still stored.
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                            lock (Messages) Messages.Add(data.ToString());
                            writer.WriteLine("250 OK");
                        }
                        else if (command.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 Bye");
                            // QUIT ends only this connection; the outer loop goes back to
                            // accepting the next one.
                            break;
                        }
                        else
                            writer.WriteLine("250 OK");
                    }
                }
            }
        }

        /// <summary>
        /// Stopping the listener ends the serving task through the failing accept in Serve.
        /// </summary>
        public void Dispose()
        {
            listener.Stop();
        }
    }
}
