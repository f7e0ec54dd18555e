/*
 * Computes a CRC-32 over bytes fed in one or more calls, using the reflected polynomial
 * 0xEDB88320: crc starts at 0xffffffff, Update folds each byte in, and Final inverts it. Final
 * changes the stored value, so a second call undoes the first.
 */
namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// CRC32校验
    /// </summary>
    class CRC32
    {
        /// <summary>
        /// 校验值
        /// </summary>
        uint crc = 0xffffffff;

        /// <summary>
        /// 计算CRC32表
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        uint getTableItem(uint index)
        {
            // No table is kept; each lookup rebuilds entries from 0 up to index.
            for (uint item = 0; item < 0x100; item++)
            {
                uint t = item;
                for (uint j = 0; j < 8; j++)
                {
                    // Eight bit steps: shift right, XORing the polynomial when the low bit was
                    // set.
                    if ((t & 1) != 0)

                        t = (t >> 1) ^ 0xEDB88320;
                    else

                        t >>= 1;
                }

                if (item == index) return t;
            }

            // Only reached for index above 0xFF, which Update's mask rules out.
            return 0;
        }

        /// <summary>
        /// 初始化CRC32校验
        /// </summary>
        public CRC32()
        {

        }

        /// <summary>
        /// 更新CRC32校验
        /// </summary>
        /// <param name="bytes"></param>
        public void Update(byte[] bytes)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                // For example, a first byte 0x00 gives index (0xFFFFFFFF ^ 0x00) & 0xFF = 0xFF.
                crc = getTableItem((crc ^ bytes[i]) & 0xFF) ^ (crc >> 8);
            }
        }

        /// <summary>
        /// 获取CRC32校验结果
        /// </summary>
        /// <returns></returns>
        public uint Final()
        {
            crc ^= 0xFFFFFFFF;
            return crc;
        }
    }
}
