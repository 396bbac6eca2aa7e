/*
 * Parses an Intel HEX text file into 64-byte pages held by an NvmMemory and returns a status byte.
 * ReadFile clears the memory's pages, records the file details, then reads line by line. Data
 * records are checksum-checked, and each byte is written at its offset in the current page.
 * Extended address records set the base added to later record addresses. The end record stores the
 * last page and sets the lowest and highest page addresses. Pages reach the memory only when a
 * byte falls on another page or at the end record.
 */
using System;
using System.IO;
using System.Linq;

namespace UIConfigurator.Misc
{
    public class HRecord
    {
        /// <summary>
        /// Character offsets within a record line, counted from the leading ':'; the base address
        /// and data fields both begin at 9, after the 2-character type at 7.
        /// </summary>
        private const byte REC_ID_START = 0;
        private const byte REC_TYPE_START = 7;
        private const byte REC_BYTE_COUNT_START = 1;
        private const byte REC_ADDR_START = 3;
        private const byte REC_BASE_ADDR_START = 9;
        private const byte REC_DATA_START = 9;

        /// <summary>
        /// Return codes of ReadFile: 0 for success, 253 for a bad checksum, 254 for any other
        /// failure while reading or parsing.
        /// </summary>
        private const byte ERROR_NONE = 0;
        private const byte ERROR_CHECKSUM = 253;
        private const byte ERROR_FILE_HEX = 254;

        public byte ReadFile(string fileNamePath, NvmMemory nvmMemory)
        {
            byte error = ERROR_NONE;

            try
            {
                nvmMemory.NvmPages.Clear();
                nvmMemory.SetFileDetails(fileNamePath);

                // 0xFFFFFFFF marks a page with no address yet; the first data byte gives it its
                // page address.
                NvmPage currentPage = new NvmPage(0xFFFFFFFF);

                using (StreamReader sr = new StreamReader(fileNamePath))
                {
                    string line;
                    uint address;

                    uint extendedAddress = 0;

                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();

                        // Lines without a leading ':' are skipped, and so are record types other
                        // than 00, 01, 02 and 04.
                        if (line.StartsWith(":"))
                        {
                            switch (line.Substring(REC_TYPE_START, 2))
                            {
                                case "00": // data record
                                    uint pageAddress;
                                    int index;
                                    int i, dataEnd;
                                    byte c, checksum;
                                    byte count = Convert.ToByte(line.Substring(REC_BYTE_COUNT_START, 2), 16);
                                    address = (extendedAddress + Convert.ToUInt32(line.Substring(REC_ADDR_START, 4), 16));

                                    c = 0;
                                    // Each data byte is two hex characters. Example: count 16 puts
                                    // the checksum at character 41.
                                    dataEnd = REC_DATA_START + (count * 2);
                                    checksum = Convert.ToByte(line.Substring(dataEnd, 2), 16);

                                    // Sums the count, address, type and data bytes with byte
                                    // wraparound; the record passes when the two's complement of
                                    // that sum equals the checksum, e.g. a sum of 0x10 needs
                                    // checksum 0xF0.
                                    for (i = REC_BYTE_COUNT_START; i < dataEnd; i += 2)
                                    {
                                        c += Convert.ToByte(line.Substring(i, 2), 16);
                                    }

                                    if ((byte)(~c + 1) != checksum)
                                    {
                                        error = ERROR_CHECKSUM;
                                        throw new Exception("checksum error");
                                    }

                                    for (i = REC_DATA_START; i < dataEnd; i += 2)
                                    {
                                        int dataIndex = (i - REC_DATA_START) / 2;

                                        // Example: address 0x1239 lies in page 0x1200 at index 57
                                        // (0x39).
                                        pageAddress = (uint)((address + dataIndex) & 0xFFFFFFC0); // page align
                                        index = (int)((address + dataIndex) % 64);                // nvm data index

                                        if (currentPage.Address == 0xFFFFFFFF)
                                        {
                                            currentPage.Address = pageAddress;
                                        }

                                        // A byte on another page closes the current one, so a
                                        // record that crosses a 64-byte boundary is split over two
                                        // pages.
                                        if (pageAddress != currentPage.Address)
                                        {
                                            nvmMemory.AddPage(currentPage);
                                            currentPage = new NvmPage(pageAddress);
                                        }

                                        byte data = Convert.ToByte(line.Substring(i, 2), 16);

                                        currentPage.Data[index] = data;
                                    }
                                    break;

                                case "02": // extended segment address
                                    // The segment base is the 16-bit field times 16, e.g. 0x1000
                                    // gives 0x10000; the linear base below is the field times
                                    // 65536.
                                    extendedAddress = Convert.ToUInt32(line.Substring(REC_BASE_ADDR_START, 4), 16) << 4;
                                    break;

                                case "04": // extended linear address
                                    extendedAddress = Convert.ToUInt32(line.Substring(REC_BASE_ADDR_START, 4), 16) << 16;
                                    break;

                                case "01": // end record
                                       if (currentPage.Address != 0xFFFFFFFF)
                                        {
                                            nvmMemory.AddPage(currentPage);
                                            nvmMemory.FirstPageAddress = nvmMemory.NvmPages.Keys.Min();
                                            nvmMemory.LastPageAddress = nvmMemory.NvmPages.Keys.Max();
                                        }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Keeps the 253 set by a checksum failure; every other exception, such as a short
                // line or a bad hex digit, becomes 254.
                if (error == ERROR_NONE)
                {
                    error = ERROR_FILE_HEX;
                }
            }

            return error;
        }
    }
}
