// Stand-in for the EDI library of namespace Edidev.FrameworkEDIx64: it reads an X12 file into
// segments and lists what the file breaks against the segments and elements of an SEF schema
// file, with the envelope's counts and control numbers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Edidev.FrameworkEDIx64
{
    public enum DocumentCursorTypeConstants { Cursor_ForwardOnly }

    public enum SchemaTypeIDConstants { Schema_Standard_Exchange_Format }

    public class ediSchemas : IDisposable
    {
        public bool EnableStandardReference { get; set; }
        public void Dispose() { }
    }

    public class ediSchema : IDisposable
    {
        // Segment ID -> its element references in order ("!" before a mandatory one).
        internal Dictionary<string, string[]> oSegments = new Dictionary<string, string[]>();
        // Element reference -> its largest length.
        internal Dictionary<string, int> oMaxLengths = new Dictionary<string, int>();
        public void Dispose() { }
    }

    public class ediWarnings : IDisposable
    {
        internal List<string> oMessages = new List<string>();
        public int Count { get { return oMessages.Count; } }
        public void Dispose() { }
    }

    public class ediDataSegment
    {
        internal List<ediDataSegment> oSegments;
        internal int nIndex;
        internal string[] aElements;

        public string ID { get { return aElements[0]; } }

        // The value of the n-th element (1-based), "" where the segment has none.
        public string DataElementValue(int nElement)
        {
            return nElement < aElements.Length ? aElements[nElement] : "";
        }

        public ediDataSegment Next()
        {
            return nIndex + 1 < oSegments.Count ? oSegments[nIndex + 1] : null;
        }

        public static void Set(ref ediDataSegment oTarget, ediDataSegment oSource)
        {
            oTarget = oSource;
        }
    }

    public class ediDocument : IDisposable
    {
        ediSchemas oSchemas = new ediSchemas();
        ediSchema oSchema = new ediSchema();
        ediWarnings oWarnings = new ediWarnings();
        List<ediDataSegment> oSegments = new List<ediDataSegment>();

        public DocumentCursorTypeConstants CursorType { get; set; }

        public ediSchemas GetSchemas() { return oSchemas; }

        public ediWarnings GetWarnings() { return oWarnings; }

        public ediDataSegment FirstDataSegment { get { return oSegments.Count > 0 ? oSegments[0] : null; } }

        // Reads the .SEGS lines (ID=[ref,M][ref]...) and .ELMS lines (ref=type,min,max) of an SEF file.
        public ediSchema ImportSchema(string sFile, SchemaTypeIDConstants nType)
        {
            oSchema = new ediSchema();
            string sSection = "";
            foreach (string sLine in File.ReadAllLines(sFile))
            {
                if (sLine.StartsWith(".")) sSection = sLine.Split(' ')[0];
                int nEquals = sLine.IndexOf('=');
                if (nEquals < 0) continue;
                string sId = sLine.Substring(0, nEquals), sBody = sLine.Substring(nEquals + 1);
                if (sSection == ".SEGS")
                {
                    List<string> oRefs = new List<string>();
                    foreach (Match m in Regex.Matches(sBody, @"\[(\w+)(,M)?\]"))
                        oRefs.Add((m.Groups[2].Success ? "!" : "") + m.Groups[1].Value);
                    oSchema.oSegments[sId] = oRefs.ToArray();
                }
                else if (sSection == ".ELMS")
                    oSchema.oMaxLengths[sId] = int.Parse(sBody.Split(',')[2]);
            }
            return oSchema;
        }

        // Reads an X12 file: the element separator follows "ISA", the component separator is
        // ISA16 and the segment terminator comes right after it. Each load starts afresh.
        public void LoadEdi(string sFile)
        {
            string sText = File.ReadAllText(sFile).TrimStart();
            char cElement = sText[3];
            int nPos = -1;
            for (int i = 0; i < 16; i++) nPos = sText.IndexOf(cElement, nPos + 1);
            char cTerminator = sText[nPos + 2];
            oSegments = new List<ediDataSegment>();
            oWarnings = new ediWarnings();
            foreach (string sSegment in sText.Split(cTerminator))
            {
                if (sSegment.Trim().Length == 0) continue;
                oSegments.Add(new ediDataSegment { oSegments = oSegments, nIndex = oSegments.Count, aElements = sSegment.Trim().Split(cElement) });
            }
            Validate();
        }

        void Validate()
        {
            int nSetSegments = 0, nSets = 0, nGroups = 0;
            string sSetControl = "", sGroupControl = "", sInterControl = "";
            foreach (ediDataSegment oSegment in oSegments)
            {
                string sId = oSegment.ID;
                nSetSegments++;
                string[] aRefs;
                if (!oSchema.oSegments.TryGetValue(sId, out aRefs))
                {
                    Warn(oSegment, "segment " + sId + " is not defined in the schema");
                    continue;
                }
                if (oSegment.aElements.Length - 1 > aRefs.Length)
                    Warn(oSegment, "more elements than the schema gives " + sId);
                for (int i = 0; i < aRefs.Length; i++)
                {
                    string sValue = oSegment.DataElementValue(i + 1);
                    int nMax;
                    if (aRefs[i].StartsWith("!") && sValue.Length == 0)
                        Warn(oSegment, "mandatory element " + sId + (i + 1) + " is empty");
                    // Only the largest length is checked. The type and smallest length that each
                    // .ELMS line also gives are never read, so a too-short or wrongly typed value
                    // draws no warning here.
                    if (oSchema.oMaxLengths.TryGetValue(aRefs[i].TrimStart('!'), out nMax) && sValue.Length > nMax)
                        Warn(oSegment, "element " + sId + (i + 1) + " is longer than " + nMax);
                }
                string s1 = oSegment.DataElementValue(1), s2 = oSegment.DataElementValue(2);
                if (sId == "ISA") { nGroups = 0; sInterControl = oSegment.DataElementValue(13); }
                else if (sId == "GS") { nGroups++; nSets = 0; sGroupControl = oSegment.DataElementValue(6); }
                else if (sId == "ST") { nSets++; nSetSegments = 1; sSetControl = s2; }
                else if ((sId == "SE" && (s1 != nSetSegments.ToString() || s2 != sSetControl))
                    || (sId == "GE" && (s1 != nSets.ToString() || s2 != sGroupControl))
                    || (sId == "IEA" && (s1 != nGroups.ToString() || s2 != sInterControl)))
                    Warn(oSegment, "the counts or control numbers of " + sId + " do not match");
            }
        }

        void Warn(ediDataSegment oSegment, string sMessage)
        {
            oWarnings.oMessages.Add("segment " + (oSegment.nIndex + 1) + ": " + sMessage);
        }

        public void Dispose() { }
    }
}
