/*
 * Holds shared static state: network mode, a server flag and item textures indexed by type.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Terraria
{
    public static class Main
    {
        public static int netMode;
        public static bool dedServ;
        public static Texture2D[] itemTexture = new Texture2D[3];
    }
}
