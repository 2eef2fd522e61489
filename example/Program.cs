// Plays the game's part.
using System;
using System.IO;
using Terraria;

// Saves a placeholder item under the name Sword with prefix 3. It then defines Sword and loads the
// saved bytes into the reset item, and prints the restored fields.
Item item = new Item();
item.SetDefaults("Unloaded Item", false, false);
Global_Item global = new Global_Item(item);
global.Initialize();
global.InitItem("Sword", 3);
MemoryStream mem = new MemoryStream();
global.Save(new BinaryWriter(mem));
Config.itemDefs.byName["Sword"] = new Item { name = "Sword", type = 3, maxStack = 30 };
item.SetDefaults("Unloaded Item", false, false);
// Rewinds so Load reads the bytes Save wrote.
mem.Position = 0;
global.Load(new BinaryReader(mem), 3);
Console.WriteLine($"{item.name}, type {item.type}, stack {item.stack}, prefix {item.prefix}");
