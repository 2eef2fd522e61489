/*
 * Resets an item from the named definition in Config, copying its name, type and maxStack and
 * clearing stack, prefix and payload.
 */
namespace Terraria
{
    public class Item : Codable
    {
        public int type;
        public int maxStack;
        public int stack;
        public byte prefix;

        public void SetDefaults(string name, bool flag1, bool flag2)
        {
            // An unknown name throws KeyNotFoundException from the dictionary indexer.
            Item def = Config.itemDefs.byName[name];
            this.name = def.name;
            type = def.type;
            maxStack = def.maxStack;
            stack = 1;
            prefix = 0;
            customData = new byte[0];
        }
        public void Prefix(byte prefix)
        {
            this.prefix = prefix;
        }
    }
}
