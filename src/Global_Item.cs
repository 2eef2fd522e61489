/*
 * Keeps the name and prefix of an item whose definition is missing, for items of the "Unloaded
 * Item" placeholder type. Save writes them after the item, and Load reads them back in the same
 * order, so Load must be given the stream at the point Save wrote to. When a definition with the
 * saved name exists again, Load replaces the placeholder with the real item.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Terraria
{
    public class Global_Item
    {
        public Item item;
        public string name;
        public byte prefix;

        public Global_Item(Item item)
        {
            this.item = item;
        }

        public void Initialize()
        {
            // Only the placeholder type is changed; every other item keeps its own stack size and
            // texture.
            if (item.type == Config.itemDefs.byName["Unloaded Item"].type)
            {
                item.maxStack = 1;
                // The texture is only swapped when the code is not running as a server.
                if (Main.netMode != 2 && !Main.dedServ)
                {
                    Main.itemTexture[item.type] = Main.itemTexture[Config.itemDefs.byName["Angel Statue"].type];
                }
            }
        }
        public void InitItem(string name, byte prefix)
        {
            this.name = name;
            this.prefix = prefix;
            this.item.name = name;
            this.item.prefix = prefix;
        }
        public void Save(BinaryWriter writer)
        {
            // Load reads a string and a byte for every placeholder, so both are written for every
            // placeholder, an empty name where it has none.
            if (item.type == Config.itemDefs.byName["Unloaded Item"].type)
            {
                writer.Write(name ?? "");
                writer.Write(item.prefix);
            }
        }
        public void Load(BinaryReader reader, int version)
        {
            if (item.type == Config.itemDefs.byName["Unloaded Item"].type)
            {
                name = reader.ReadString();
                prefix = reader.ReadByte();
                item.name = name;
                // The stack is captured here because SetDefaults below replaces it.
                int count = item.stack;
                item.maxStack = 1;
                item.prefix = prefix;

                // Must save and load custom data to prevent it from being lost due to SetDefaults
                if (Config.itemDefs.byName.ContainsKey(name))
                {
                    // The custom data is copied into memory before SetDefaults and read back
                    // afterwards with version 3, so the restored item keeps it.
                    MemoryStream mem = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(mem);
                    Codable.SaveCustomData(item, writer, false);
                    item.SetDefaults(name, false, false);
                    item.stack = count;
                    item.Prefix(prefix);
                    mem.Position = 0;
                    Codable.LoadCustomData(item, new BinaryReader(mem), 3, false);
                    mem.Close();
                }
            }
        }
    }
}
