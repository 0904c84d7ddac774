/*
 * Serializes a layered record as an SwfTag. Width, height, depth and a list of layers are set
 * through paired get/set methods, and WriteBody emits them in a fixed order mixed with values
 * taken from base-class state. WriteBody uses the layer list twice: first to pick the layer with
 * the lowest order key, then to write every layer in list order. Layers must therefore hold a
 * non-empty list before writing.
 */
namespace Rendering.Layout
{
    using ag5sTlcqdeCD0Hmmj57b;
    using Measurements;
    using SwfReading;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using SwfWriting;
    using SwfTags2;

    public class LayerStack : SwfTag
    {
        private uint width;
        private uint height;
        private uint depth;
        private List<v9Y3e4cqffcLaEN6SHFU> layers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint Width() =>
            this.width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Width(uint value)
        {
            this.width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint Height() =>
            this.height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Height(uint value)
        {
            this.height = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint Depth() =>
            this.depth;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Depth(uint value)
        {
            this.depth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<v9Y3e4cqffcLaEN6SHFU> Layers() =>
            this.layers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Layers(List<v9Y3e4cqffcLaEN6SHFU> value)
        {
            this.layers = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetLength() => 
            2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayerStack()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayerStack(SequenceCounter counter, DataReader reader, int length) : base(counter, reader, length)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBody(BitStreamWriter writer)
        {
            // OrderBy is stable and First takes the head, so this writes cgaKDEsVVJne of the layer
            // with the smallest key, the earliest one on a tie. For keys 3, 1, 1 it is the second
            // layer. An empty list makes First throw InvalidOperationException.
            writer.OVpsVw7YBwE(this.layers.OrderBy<v9Y3e4cqffcLaEN6SHFU, int>(GetLayerOrder).First<v9Y3e4cqffcLaEN6SHFU>().cgaKDEsVVJne());
            writer.JDtsV5o9rIP(base.aqmZflsV0Is.YwqsVn8uIdd().MtQsVDCr6mw(), this.width);
            writer.lKqsVs6Dv8L(base.aqmZflsV0Is.YwqsVn8uIdd().uYCH08sVhOovgexE5XHl);
            // With TgFsV89T9DQ non-empty the layer count is written as 0, yet the loop still
            // writes every layer, and a second 0 follows the loop.
            if (base.TgFsV89T9DQ != "")
            {
                writer.zaIsVhfbhLm(0);
            }
            else
            {
                writer.zaIsVhfbhLm((uint) this.layers.Count<v9Y3e4cqffcLaEN6SHFU>());
            }
            foreach (v9Y3e4cqffcLaEN6SHFU layer in this.layers)
            {
                layer.OVpsVw7YBwE(base.aqmZflsV0Is.YwqsVn8uIdd().MtQsVDCr6mw());
                layer.ydlsVWRLbGf(writer);
            }
            if (base.TgFsV89T9DQ != "")
            {
                writer.zaIsVhfbhLm(0);
            }
            writer.OVpsVw7YBwE(base.aqmZflsV0Is.YwqsVn8uIdd().MtQsVDCr6mw(), this.height);
            if (base.DTlsVtKDYK2.YwqsVn8uIdd().hQ5sVBLcqpAaAW69m3pk == 6)
            {
                writer.zaIsVhfbhLm(0xf0);
            }
            else
            {
                writer.zaIsVhfbhLm(0);
            }
            // Integer division drops the remainder, so 25 entries write 2 and 11 write 0, while
            // the loop below still writes all entries.
            writer.zaIsVhfbhLm((uint) (base.rVPsVOuqa2E.Count<sADvfbcqrVkG32g7QvuC>() / 12));
            foreach (sADvfbcqrVkG32g7QvuC entry in base.rVPsVOuqa2E)
            {
                entry.OVpsVw7YBwE(base.QMFsVqK2wpr);
                entry.ydlsVWRLbGf(writer);
            }
            // This 0 needs TgFsV89T9DQ empty, and the 0 after the layer loop needs it non-empty,
            // so at most one of the two appears.
            if (!(base.TgFsV89T9DQ != "") && (base.IMtsVmSBQVq.AOZsVI2HYJh == ygOsJHcgpVOpfmldxFUB.smsdQHceLMKdV2PompGW.EDAsVCHx9GU))
            {
                writer.zaIsVhfbhLm(0);
            }
            writer.OVpsVw7YBwE(base.aqmZflsV0Is.YwqsVn8uIdd().MtQsVDCr6mw(), this.depth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetLayerOrder(v9Y3e4cqffcLaEN6SHFU layer) => 
            ((int) layer.ktFsVI73Nec());
    }
}
