/*
 * Tests Global_Item against placeholders built from "Unloaded Item". xUnit creates a fresh
 * instance for each test, so the stream and placeholder are new each time, but Config and Main
 * statics carry over between tests.
 */
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework.Graphics;
using Terraria;
using Xunit;

public class Global_ItemTests
{
    MemoryStream mem = new MemoryStream();
    Global_Item placeholder = Make("Unloaded Item");

    static Global_Item Make(string name)
    {
        Item item = new Item();
        item.SetDefaults(name, false, false);
        return new Global_Item(item);
    }

    [Fact]
    public void InitializeChangesOnlyPlaceholders()
    {
        // Builds a Texture2D without its constructor, so no graphics device is needed;
        // SuppressFinalize stops its finalizer from running.
        Texture2D statue = (Texture2D)RuntimeHelpers.GetUninitializedObject(typeof(Texture2D));
        System.GC.SuppressFinalize(statue);
        Main.itemTexture[2] = statue;
        // With netMode 2, Initialize is expected to leave slot 1 empty.
        Main.netMode = 2;
        placeholder.Initialize();
        Assert.Null(Main.itemTexture[1]);
        Main.netMode = 0;
        placeholder.Initialize();
        Global_Item other = Make("Angel Statue");
        other.Initialize();
        // Slot 1 is expected to share the statue's texture; the placeholder's maxStack drops to 1,
        // while the statue keeps 99.
        Assert.Same(statue, Main.itemTexture[1]);
        Assert.Equal((1, 99), (placeholder.item.maxStack, other.item.maxStack));
    }

    [Fact]
    public void InitItemNamesBoth()
    {
        placeholder.InitItem("Lost", 5);
        Assert.Equal(("Lost", 5, "Lost", 5), (placeholder.name, placeholder.prefix, placeholder.item.name, placeholder.item.prefix));
    }

    [Fact]
    public void SaveWritesOnlyPlaceholders()
    {
        placeholder.InitItem("Lost", 5);
        placeholder.Save(new BinaryWriter(mem));
        Make("Angel Statue").Save(new BinaryWriter(mem));
        // Length byte 4, the UTF-8 of "Lost", then prefix 5; the statue adds nothing.
        Assert.Equal(new byte[] { 4, 76, 111, 115, 116, 5 }, mem.ToArray());
    }

    [Fact]
    public void LoadRestoresDefinedItem()
    {
        Config.itemDefs.byName["Sword"] = new Item { name = "Sword", type = 3, maxStack = 30 };
        BinaryWriter writer = new BinaryWriter(mem);
        writer.Write("Lost");
        writer.Write((byte)6);
        writer.Write("Sword");
        writer.Write((byte)5);
        mem.Position = 0;
        BinaryReader reader = new BinaryReader(mem);
        Item item = placeholder.item;
        // "Lost" has no definition, so the item keeps type 1 but takes the name and prefix 6.
        placeholder.Load(reader, 3);
        Assert.Equal(("Lost", 1, 6), (item.name, item.type, item.prefix));
        item.stack = 7;
        item.customData = new byte[] { 9 };
        // Sword is defined, so type and maxStack are expected to come from it, while stack 7 and
        // the payload survive.
        placeholder.Load(reader, 3);
        Assert.Equal(("Sword", 3, 30, 7, 5, 9), (item.name, item.type, item.maxStack, item.stack, item.prefix, item.customData[0]));
    }

    [Fact]
    public void NamelessPlaceholderRoundTrips()
    {
        placeholder.Save(new BinaryWriter(mem));
        // The trailing byte shows that Load reads exactly what Save wrote for an unnamed
        // placeholder.
        mem.WriteByte(42);
        mem.Position = 0;
        placeholder.Load(new BinaryReader(mem), 3);
        Assert.Equal(42, mem.ReadByte());
    }
}
