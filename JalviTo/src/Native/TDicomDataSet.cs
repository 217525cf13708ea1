/*
 * Reads and writes DICOM Part 10 files in memory. ReadFile checks the preamble and the "DICM"
 * marker, reads the group 0002 meta elements, and picks explicit or implicit VR from their
 * transfer syntax. ReadElement then recurses through ReadItems and ReadElements for sequences and
 * keeps each element in a list sorted by tag. WriteFile builds new meta elements behind their
 * group length, and WriteElements writes elements in ascending tag order, gives each sequence
 * defined-length items and records each item's file offset in fOffset. Getters return null, 0 or
 * an empty list for absent tags; setters replace any element with the same tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace JalviTo
{
    /// <summary>
    ///  One DICOM attribute: its tag, its VR (null when read in implicit VR), its value bytes,
    ///  or the items of a sequence.
    /// </summary>
    public class TDicomElement
    {
        /// <summary>
        /// The group sits in the high 16 bits and the element in the low 16; (0020,000E) is
        /// 0x0020000E.
        /// </summary>
        public uint fTag;
        public string fVR;
        /// <summary>
        /// Null for a sequence, whose content is in fItems instead; for pixel data it is an empty
        /// array.
        /// </summary>
        public byte[] fValue;
        public List<TDicomDataSet> fItems;
    }

    /// <summary>
    ///  A DICOM data set: read from a Part 10 file (explicit or implicit VR little endian, nested
    ///  sequences of defined and undefined length, pixel data skipped) and written in explicit VR little endian.
    /// </summary>
    public class TDicomDataSet
    {
        /// <summary>
        /// A length field with this value marks a sequence or item that ends with a delimitation
        /// item instead of a byte count.
        /// </summary>
        private const uint kUndefinedLength = 0xFFFFFFFF;
        /// <summary>
        /// The item, item delimitation and sequence delimitation tags, in the form that MakeTag
        /// builds.
        /// </summary>
        private const uint kItem = 0xFFFEE000;
        private const uint kItemDelimitation = 0xFFFEE00D;
        private const uint kSequenceDelimitation = 0xFFFEE0DD;
        private const uint kPixelData = 0x7FE00010;
        /// <summary>
        /// Every text value, VR and the "DICM" marker are read and written with this one code page.
        /// </summary>
        private static readonly Encoding fEncoding = Encoding.GetEncoding(28591);
        /// <summary>
        /// These VRs have an explicit header of 2 reserved bytes and a 32-bit length, 12 bytes in
        /// all; the other VRs have a 16-bit length and 8 bytes in all.
        /// </summary>
        private static readonly string[] fLongVRs = { "OB", "OD", "OF", "OL", "OV", "OW", "SQ", "SV", "UC", "UN", "UR", "UT", "UV" };
        // the VRs (PS3.6) of the keys that a directory record copies, for elements read in implicit VR
        private static readonly Dictionary<uint, string> fRecordKeyVRs = new Dictionary<uint, string>
        {
            { 0x00080018, "UI" }, { 0x00080020, "DA" }, { 0x00080023, "DA" }, { 0x00080030, "TM" }, { 0x00080033, "TM" },
            { 0x00080050, "SH" }, { 0x00080060, "CS" }, { 0x00080070, "LO" }, { 0x00080090, "PN" }, { 0x00080100, "SH" },
            { 0x00080102, "SH" }, { 0x00080103, "SH" }, { 0x00080104, "LO" }, { 0x00081030, "LO" }, { 0x0008103E, "LO" },
            { 0x00100010, "PN" }, { 0x00100020, "LO" }, { 0x0020000D, "UI" }, { 0x0020000E, "UI" }, { 0x00200010, "SH" },
            { 0x00200011, "IS" }, { 0x00200013, "IS" }, { 0x00280008, "IS" }, { 0x0040A043, "SQ" }, { 0x0040A491, "CS" },
            { 0x0040A493, "CS" }
        };

        /// <summary>
        /// Sorting by tag makes WriteElements write elements in ascending order, as Part 10
        /// requires; reading or setting a tag again replaces the earlier element.
        /// </summary>
        private SortedList<uint, TDicomElement> fElements = new SortedList<uint, TDicomElement>();
        /// <summary>
        /// Position of an item's tag, set by ReadItems as an index into the read buffer and by
        /// WriteElements as a byte position in the written file.
        /// </summary>
        public long fOffset;
        /// <summary>
        /// Set only on the data set that ReadFile returns.
        /// </summary>
        public string fTransferSyntaxUID;

        public static uint MakeTag(int group, int element)
        {
            // Shifting the uint left by 16 drops any group bits above 16, and the mask drops any
            // element bits above 16; MakeTag(0x0020, 0x000E) gives 0x0020000E.
            return ((uint)group << 16) | ((uint)element & 0xFFFF);
        }

        public TDicomElement GetElement(int group, int element)
        {
            TDicomElement result = null;
            fElements.TryGetValue(MakeTag(group, element), out result);
            return result;
        }

        /// <summary>
        ///  The value as text without its padding, or null where the attribute is absent.
        /// </summary>
        public string GetString(int group, int element)
        {
            string result = null;
            TDicomElement dicomElement = GetElement(group, element);
            if (dicomElement != null && dicomElement.fValue != null)
            {
                // Trims trailing spaces and NULs, which are the even-length padding that SetString
                // adds; leading spaces are kept.
                result = fEncoding.GetString(dicomElement.fValue).TrimEnd(' ', '\0');
            }
            return result;
        }

        /// <summary>
        ///  An unsigned value (UL or US); 0 where the attribute is absent.
        /// </summary>
        public uint GetUInt(int group, int element)
        {
            uint result = 0;
            TDicomElement dicomElement = GetElement(group, element);
            // A value of 4 or more bytes is read as 32 bits and one of 2 or 3 bytes as 16 bits, in
            // host byte order; shorter values give 0. Only the first value of a multi-valued
            // attribute is read.
            if (dicomElement != null && dicomElement.fValue != null && dicomElement.fValue.Length >= 4)
            {
                result = BitConverter.ToUInt32(dicomElement.fValue, 0);
            }
            else if (dicomElement != null && dicomElement.fValue != null && dicomElement.fValue.Length >= 2)
            {
                result = BitConverter.ToUInt16(dicomElement.fValue, 0);
            }
            return result;
        }

        public List<TDicomDataSet> GetItems(int group, int element)
        {
            // Absent gives a new empty list, but present gives the element's own list, so adding
            // to it changes this data set.
            List<TDicomDataSet> result = new List<TDicomDataSet>();
            TDicomElement dicomElement = GetElement(group, element);
            if (dicomElement != null && dicomElement.fItems != null)
            {
                result = dicomElement.fItems;
            }
            return result;
        }

        /// <summary>
        ///  The first item of a sequence, or null.
        /// </summary>
        public TDicomDataSet GetFirstItem(int group, int element)
        {
            List<TDicomDataSet> items = GetItems(group, element);
            TDicomDataSet result = items.Count > 0 ? items[0] : null;
            return result;
        }

        public void SetString(int group, int element, string vr, string value)
        {
            string text = value ?? "";
            // Odd lengths get one pad byte, NUL for UI and a space otherwise: "1.2.3" becomes six
            // bytes ending in NUL.
            if (text.Length % 2 != 0)
            {
                text = text + (vr == "UI" ? "\0" : " ");
            }
            fElements[MakeTag(group, element)] = new TDicomElement { fTag = MakeTag(group, element), fVR = vr, fValue = fEncoding.GetBytes(text) };
        }

        public void SetUInt(int group, int element, string vr, uint value)
        {
            // US keeps only the low 16 bits, so 70000 is stored as 4464.
            byte[] bytes = vr == "US" ? BitConverter.GetBytes((ushort)value) : BitConverter.GetBytes(value);
            fElements[MakeTag(group, element)] = new TDicomElement { fTag = MakeTag(group, element), fVR = vr, fValue = bytes };
        }

        public void SetItems(int group, int element, List<TDicomDataSet> items)
        {
            // The list itself is stored, so later changes to it appear in this data set.
            fElements[MakeTag(group, element)] = new TDicomElement { fTag = MakeTag(group, element), fVR = "SQ", fItems = items };
        }

        /// <summary>
        ///  Copies an attribute of another data set, when that one has it.
        /// </summary>
        public void CopyElement(TDicomDataSet source, int group, int element)
        {
            TDicomElement dicomElement = source.GetElement(group, element);
            if (dicomElement != null)
            {
                // The same TDicomElement object then belongs to both data sets.
                fElements[dicomElement.fTag] = dicomElement;
            }
        }

        #region reading

        /// <summary>
        ///  Reads a Part 10 file; null when the file is not one.
        /// </summary>
        public static TDicomDataSet ReadFile(string path)
        {
            TDicomDataSet result = null;
            byte[] bytes = File.ReadAllBytes(path);
            // Files shorter than 132 bytes, or without "DICM" at offset 128, give null.
            if (bytes.Length >= 132 && fEncoding.GetString(bytes, 128, 4) == "DICM")
            {
                int position = 132;
                TDicomDataSet meta = new TDicomDataSet();
                // Meta elements are read in explicit VR for as long as the next group is 0002.
                while (position + 8 <= bytes.Length && BitConverter.ToUInt16(bytes, position) == 0x0002)
                {
                    meta.ReadElement(bytes, ref position, bytes.Length, true);
                }
                // Only implicit VR little endian (1.2.840.10008.1.2) turns explicit VR off; a
                // missing transfer syntax counts as explicit.
                bool explicitVR = meta.GetString(0x0002, 0x0010) != "1.2.840.10008.1.2";
                result = new TDicomDataSet();
                result.ReadElements(bytes, ref position, bytes.Length, explicitVR);
                result.fTransferSyntaxUID = meta.GetString(0x0002, 0x0010);
            }
            return result;
        }

        private void ReadElements(byte[] bytes, ref int position, int end, bool explicitVR)
        {
            bool ended = false;
            // Stops at an item delimitation, whose 8 bytes are consumed, or when fewer than 8
            // bytes remain before end.
            while (!ended && position + 8 <= end)
            {
                if (Tag(bytes, position) == kItemDelimitation)
                {
                    position += 8;
                    ended = true;
                }
                else
                {
                    ReadElement(bytes, ref position, end, explicitVR);
                }
            }
        }

        private static uint Tag(byte[] bytes, int position)
        {
            // Group and element are each read as a 16-bit value in host byte order.
            return MakeTag(BitConverter.ToUInt16(bytes, position), BitConverter.ToUInt16(bytes, position + 2));
        }

        private void ReadElement(byte[] bytes, ref int position, int end, bool explicitVR)
        {
            TDicomElement dicomElement = new TDicomElement();
            uint length;
            dicomElement.fTag = Tag(bytes, position);
            // Explicit VR: the header is tag (4), VR (2), then 2 reserved bytes and a 4-byte
            // length (12 in all), or a 2-byte length (8 in all).
            if (explicitVR)
            {
                dicomElement.fVR = fEncoding.GetString(bytes, position + 4, 2);
                if (Array.IndexOf(fLongVRs, dicomElement.fVR) >= 0)
                {
                    length = BitConverter.ToUInt32(bytes, position + 8);
                    position += 12;
                }
                else
                {
                    length = BitConverter.ToUInt16(bytes, position + 6);
                    position += 8;
                }
            }
            else
            {
                // Implicit VR: the header is tag (4) and a 4-byte length, and fVR stays null.
                length = BitConverter.ToUInt32(bytes, position + 4);
                position += 8;
            }

            // Pixel data is not kept: the value becomes an empty array, and position skips the
            // bytes or, for undefined length, the encapsulated fragments.
            if (dicomElement.fTag == kPixelData)
            {
                dicomElement.fValue = new byte[0];
                position = length == kUndefinedLength ? SkipFragments(bytes, position, end) : position + (int)length;
            }
            else if (dicomElement.fVR == "SQ" || length == kUndefinedLength
                     || (dicomElement.fVR == null && length >= 8 && position + 4 <= end && Tag(bytes, position) == kItem))
            {
                // an undefined-length UN holds its items in implicit VR (PS3.5 6.2.2)
                dicomElement.fItems = ReadItems(bytes, ref position, length == kUndefinedLength ? end : position + (int)length, explicitVR && dicomElement.fVR != "UN");
            }
            else
            {
                // The copy is clipped to end, so a length running past the buffer gives a shorter
                // value.
                int count = Math.Min((int)length, end - position);
                dicomElement.fValue = new byte[count];
                Array.Copy(bytes, position, dicomElement.fValue, 0, count);
                position += count;
            }
            // A tag repeated within this data set replaces the earlier element.
            fElements[dicomElement.fTag] = dicomElement;
        }

        private static List<TDicomDataSet> ReadItems(byte[] bytes, ref int position, int end, bool explicitVR)
        {
            List<TDicomDataSet> result = new List<TDicomDataSet>();
            bool ended = false;
            while (!ended && position + 8 <= end)
            {
                uint tag = Tag(bytes, position);
                // Every item header is a tag and a 32-bit length, in either VR mode.
                uint length = BitConverter.ToUInt32(bytes, position + 4);
                if (tag == kSequenceDelimitation)
                {
                    ended = true;
                }
                else
                {
                    TDicomDataSet item = new TDicomDataSet();
                    // fOffset is the index of the item tag in the byte array.
                    item.fOffset = position;
                    position += 8;
                    if (length == kUndefinedLength)
                    {
                        // An undefined-length item is read up to its item delimitation, which
                        // ReadElements consumes.
                        item.ReadElements(bytes, ref position, end, explicitVR);
                    }
                    else
                    {
                        int itemEnd = position + (int)length;
                        item.ReadElements(bytes, ref position, itemEnd, explicitVR);
                        // Position is reset to itemEnd, so the next item starts right after the
                        // declared length.
                        position = itemEnd;
                    }
                    result.Add(item);
                }
                // The sequence delimitation's own 8 bytes are consumed here.
                if (ended)
                {
                    position += 8;
                }
            }
            return result;
        }

        private static int SkipFragments(byte[] bytes, int position, int end)
        {
            // Returns the position after the sequence delimitation, or end when none is found;
            // each fragment is an 8-byte header followed by its length in bytes.
            int result = end;
            while (position + 8 <= end && result == end)
            {
                uint length = BitConverter.ToUInt32(bytes, position + 4);
                if (Tag(bytes, position) == kSequenceDelimitation)
                {
                    result = position + 8;
                }
                position += 8 + (int)length;
            }
            return result;
        }

        #endregion

        #region writing

        /// <summary>
        ///  Writes a Part 10 file in explicit VR little endian; each item's fOffset is set to
        ///  its place in the file.
        /// </summary>
        public void WriteFile(string path, string sopClassUID, string sopInstanceUID)
        {
            TDicomDataSet meta = new TDicomDataSet();
            // (0002,0001) is the File Meta Information Version, the two bytes 00 01.
            meta.fElements[MakeTag(0x0002, 0x0001)] = new TDicomElement { fTag = MakeTag(0x0002, 0x0001), fVR = "OB", fValue = new byte[] { 0, 1 } };
            meta.SetString(0x0002, 0x0002, "UI", sopClassUID);
            meta.SetString(0x0002, 0x0003, "UI", sopInstanceUID);
            // Declares explicit VR little endian (1.2.840.10008.1.2.1), the encoding that
            // WriteElements uses.
            meta.SetString(0x0002, 0x0010, "UI", "1.2.840.10008.1.2.1");
            meta.SetString(0x0002, 0x0012, "UI", "2.25.302871420536812853426871350927314470571");
            MemoryStream metaStream = new MemoryStream();
            // The meta elements go to a separate stream first, so their byte count can be written
            // in (0002,0000) ahead of them.
            meta.WriteElements(new BinaryWriter(metaStream), 0);
            TDicomDataSet groupLength = new TDicomDataSet();
            groupLength.SetUInt(0x0002, 0x0000, "UL", (uint)metaStream.Length);

            MemoryStream fileStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(fileStream);
            // A 128-byte zero preamble and then "DICM" make the 132-byte prefix that ReadFile
            // checks.
            writer.Write(new byte[128]);
            writer.Write(fEncoding.GetBytes("DICM"));
            groupLength.WriteElements(writer, 0);
            writer.Write(metaStream.ToArray());
            // baseOffset is 0, but the stream is already past the preamble and meta group, so item
            // offsets are positions in the whole file.
            WriteElements(writer, 0);
            File.WriteAllBytes(path, fileStream.ToArray());
        }

        private void WriteElements(BinaryWriter writer, long baseOffset)
        {
            foreach (TDicomElement dicomElement in fElements.Values)
            {
                byte[] value = dicomElement.fValue;
                if (dicomElement.fItems != null)
                {
                    // Items go to a buffer first, so the sequence is written with a defined
                    // length.
                    MemoryStream itemStream = new MemoryStream();
                    BinaryWriter itemWriter = new BinaryWriter(itemStream);
                    // The 12 is the long-VR header (tag, VR, reserved, 32-bit length) written
                    // before the items. If that header starts at file byte 300, the first item's
                    // fOffset is 312 and its elements start at 320.
                    long itemsOffset = baseOffset + writer.BaseStream.Position + 12;
                    foreach (TDicomDataSet item in dicomElement.fItems)
                    {
                        item.fOffset = itemsOffset + itemStream.Position;
                        MemoryStream contentStream = new MemoryStream();
                        item.WriteElements(new BinaryWriter(contentStream), item.fOffset + 8);
                        itemWriter.Write((ushort)0xFFFE);
                        itemWriter.Write((ushort)0xE000);
                        // Each item gets a defined length; no item or sequence delimitation is
                        // written.
                        itemWriter.Write((uint)contentStream.Length);
                        itemWriter.Write(contentStream.ToArray());
                    }
                    value = itemStream.ToArray();
                }
                string vr = dicomElement.fVR;
                // Elements read in implicit VR have no VR: known record keys take theirs from
                // fRecordKeyVRs, and the others are written as UN.
                if (vr == null && !fRecordKeyVRs.TryGetValue(dicomElement.fTag, out vr))
                {
                    vr = "UN";
                }
                writer.Write((ushort)(dicomElement.fTag >> 16));
                writer.Write((ushort)(dicomElement.fTag & 0xFFFF));
                writer.Write(fEncoding.GetBytes(vr));
                // Long VRs get 2 zero reserved bytes and a 32-bit length. Other VRs get a 16-bit
                // length, and the cast keeps only its low 16 bits.
                if (Array.IndexOf(fLongVRs, vr) >= 0)
                {
                    writer.Write((ushort)0);
                    writer.Write((uint)value.Length);
                }
                else
                {
                    writer.Write((ushort)value.Length);
                }
                writer.Write(value);
            }
        }

        #endregion
    }
}
