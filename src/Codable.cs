/*
 * Gives items a name and a byte payload, which is stored as an Int32 length followed by that many
 * bytes.
 */
using System.IO;

namespace Terraria
{
    public class Codable
    {
        public string name;
        public byte[] customData = new byte[0];

        public static void SaveCustomData(Item item, BinaryWriter writer, bool flag)
        {
            writer.Write(item.customData.Length);
            writer.Write(item.customData);
        }
        public static void LoadCustomData(Item item, BinaryReader reader, int version, bool flag)
        {
            // A stored length of 0 reads back as an empty array.
            item.customData = reader.ReadBytes(reader.ReadInt32());
        }
    }
}
