// Stand-in for Unity's WWWForm: form fields encoded as x-www-form-urlencoded, or multipart/form-data once binary data is added.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class WWWForm
    {
        private List<string> m_names = new List<string>();
        private List<byte[]> m_values = new List<byte[]>();
        private List<string> m_fileNames = new List<string>();
        private List<string> m_types = new List<string>();
        private bool m_multipart;
        private string m_boundary = "----UnityStandIn" + Guid.NewGuid().ToString("N");

        public void AddField(string fieldName, string value)
        {
            Add(fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, "text/plain; charset=utf-8");
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            m_multipart = true;
            Add(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream");
        }

        private void Add(string name, byte[] value, string fileName, string type)
        {
            m_names.Add(name);
            m_values.Add(value);
            m_fileNames.Add(fileName);
            m_types.Add(type);
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_multipart ? "multipart/form-data; boundary=\"" + m_boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream s = new MemoryStream();
                for (int i = 0; i < m_names.Count; i++)
                {
                    if (m_multipart)
                    {
                        string part = "--" + m_boundary + "\r\nContent-Disposition: form-data; name=\"" + m_names[i] + "\""
                            + (m_fileNames[i] != null ? "; filename=\"" + m_fileNames[i] + "\"" : "")
                            + "\r\nContent-Type: " + m_types[i] + "\r\n\r\n";
                        Write(s, Encoding.UTF8.GetBytes(part));
                        Write(s, m_values[i]);
                        Write(s, Encoding.UTF8.GetBytes("\r\n"));
                    }
                    else
                    {
                        string pair = (i > 0 ? "&" : "") + Uri.EscapeDataString(m_names[i]) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(m_values[i]));
                        Write(s, Encoding.UTF8.GetBytes(pair));
                    }
                }
                if (m_multipart)
                {
                    Write(s, Encoding.UTF8.GetBytes("--" + m_boundary + "--\r\n"));
                }
                return s.ToArray();
            }
        }

        private static void Write(Stream s, byte[] bytes)
        {
            s.Write(bytes, 0, bytes.Length);
        }
    }
}
