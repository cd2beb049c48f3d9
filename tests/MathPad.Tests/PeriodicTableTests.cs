/*
 * Tests the periodic table data that PT builds. One test checks what a hover shows for one
 * element, and one checks group names. Another checks that the list has 118 atoms, each at index
 * number minus one, and that its electron shells add up to that number.
 */
using System.Linq;
using PeriodicTable.Code;
using Xunit;

namespace MathPad.Tests
{
    public class PeriodicTableTests
    {
        [Fact]
        public void HoverInfoDataOfAnElement()
        {
            // The window's hover handler reads PTable.Atoms[number - 1] for the button of that number.
            PT table = new PT();
            Atom tin = table.Atoms[50 - 1];
            Assert.Equal("Tin (Sn) 50", $"{tin.Name} ({tin.Symbol}) {tin.Number}");
            Assert.Equal("Other Metal", EnumToString.ElementGroupToString(tin.Group));
            Assert.Equal("7.31 g/cm³", tin.Density.ToString());
            Assert.Equal("Rare Earth Element", EnumToString.ElementGroupToString(table.Atoms[57 - 1].Group));
        }

        [Fact]
        public void EveryAtomStandsAtItsNumber()
        {
            PT table = new PT();
            Assert.Equal(118, table.Atoms.Count);
            for (int i = 0; i < table.Atoms.Count; i++)
            {
                Assert.Equal(i + 1, table.Atoms[i].Number);
                // The shells string is split on dashes and the parts are summed, so "2-8-1" gives
                // 11.
                Assert.Equal(i + 1, table.Atoms[i].ElectronShells.Split('-').Sum(int.Parse));
            }
        }
    }
}
