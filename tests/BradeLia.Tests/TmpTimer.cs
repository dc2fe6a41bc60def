using System;
using System.Threading;
using System.Windows.Forms;
using Tests.Common;
using Xunit;
namespace BradeLia.Tests
{
    public class TmpTimer
    {
        [Fact]
        public void Ticks()
        {
            int n = 0;
            Form f = null;
            Ui.Run(() => { f = new Form(); f.Load += (s, e) => { var t = new System.Windows.Forms.Timer(); t.Interval = 100; t.Tick += (a, b) => n++; t.Start(); }; f.Show(); });
            Thread.Sleep(1500);
            Console.WriteLine("TICKS1 " + n);
            int m = 0;
            Ui.Run(() => { var t = new System.Windows.Forms.Timer(); t.Interval = 100; t.Tick += (a, b) => m++; t.Start(); });
            Thread.Sleep(1500);
            Console.WriteLine("TICKS2 " + n + " " + m);
        }
    }
}
