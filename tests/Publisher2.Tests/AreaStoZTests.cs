using System.Drawing;
using System.Linq;
using System.IO;
using Garnevo.Publisher2;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.Projects;
using Measurements;
using ShapeModel2;
using SwfTags2;
using SwfWriting;
using TextLayout2;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The main program's 006/src folders S to Z and digits: the SWF tag writer and the text layout
    /// block.
    /// </summary>
    public class AreaStoZTests
    {
        private sealed class BufferWriter : BitStreamWriter
        {
            public BufferWriter(MemoryStream buffer)
            {
                OutStream = buffer;
            }
        }

        private static byte[] Write(SwfTag tag)
        {
            var buffer = new MemoryStream();
            var writer = new BufferWriter(buffer);
            tag.WriteContent(writer);
            writer.Flush();
            return buffer.ToArray();
        }

        [Fact]
        public void SwfTagWritesItsRecordHeaderThenItsBody()
        {
            var tag = new SwfTag(new SequenceCounter(9, 3)) { Body = new byte[] { 1, 2, 3 } };

            // Tag code 9 and length 3 in one little-endian 16-bit word: (9 << 6) | 3 = 0x0243.
            Assert.Equal(new byte[] { 0x43, 0x02, 1, 2, 3 }, Write(tag));
            Assert.Equal(9, tag.GetTagType());
        }

        [Fact]
        public void SwfTagWithABodyOf63BytesOrMoreTakesTheLongHeader()
        {
            var tag = new SwfTag(new SequenceCounter(9, 100)) { Body = new byte[100] };

            byte[] written = Write(tag);

            Assert.Equal(new byte[] { 0x7F, 0x02, 100, 0, 0, 0 }, written.Take(6));
            Assert.Equal(106, written.Length);
            Assert.Equal(9, tag.GetTagType());
        }

        [Fact]
        public void TextLayoutBlockPlacesAShapeBelowItsItemsAndRefusesOneThatDoesNotFit()
        {
            // 10 wide, 20 high, with a 10 x 4 item centred vertically at y 8.
            var block = new TextLayoutBlock(new SizeF(10, 4), 20f);
            var below = new ShapeInfo(new RectangleF(0, 0, 5, 5));
            var tooLow = new ShapeInfo(new RectangleF(0, 0, 5, 5));

            Assert.True(block.Contains(below));
            Assert.Equal(12f, below.Size.Y);
            Assert.False(block.Contains(tooLow));
            Assert.Equal(2, block.GetItems().Length);
        }

        [Fact]
        public void StartPagePinIsSavedInThePreferencesAndRemovedAgain()
        {
            // The start page pins through the user's preferences file; a file this test makes is removed.
            bool existed = File.Exists(Globals.UserPreferencesPath);
            string project = Path.Combine(Path.GetTempPath(), "pinned-" + System.Guid.NewGuid().ToString("N") + PublicationProject.FileExtension);
            try
            {
                InputProjectsManager.AddProjectToPins(project);
                InputProjectsManager.AddProjectToPins(project);

                UserPreferences saved;
                Assert.True(UserPreferences.TryFetch(Globals.UserPreferencesPath, out saved));
                Assert.Single(saved.History.PinnedProjectsPaths, project);
                Assert.Contains(project, InputProjectsManager.GetPinnedProjects());

                InputProjectsManager.RemoveProjectFromPins(project);
                Assert.True(UserPreferences.TryFetch(Globals.UserPreferencesPath, out saved));
                Assert.DoesNotContain(project, saved.History.PinnedProjectsPaths);
            }
            finally
            {
                InputProjectsManager.RemoveProjectFromPins(project);
                if (!existed) File.Delete(Globals.UserPreferencesPath);
            }
        }
    }
}
