using System.Drawing;
using System.Windows.Forms;
using TALLERIO;
using Xunit;

namespace EvneRia.Tests
{
    public class FormManagerTests
    {
        [Fact]
        public void FormsCascadeInLoadOrderAndBringToFrontMovesOneToTheEnd()
        {
            Ui.Run(() =>
            {
                FormManager.ClearAllForms();
                Form a = new Form(), b = new Form(), c = new Form(), stray = new Form();
                FormManager.AddForm("a", a);
                FormManager.AddForm("b", b);
                FormManager.AddForm("c", c);
                FormManager.AddForm("a", stray);
                Assert.Equal(new[] { a, b, c }, FormManager.formLoadOrder);

                FormManager.BringToFront("a");
                Assert.Equal(new[] { b, c, a }, FormManager.formLoadOrder);

                FormManager.UpdateFormPositions();
                Assert.Equal(new Point(0, 0), b.Location);
                Assert.Equal(new Point(28, 28), c.Location);
                Assert.Equal(new Point(56, 56), a.Location);

                FormManager.RemoveForm("c");
                FormManager.UpdateFormPositions(10, 20);
                Assert.Equal(new[] { b, a }, FormManager.formLoadOrder);
                Assert.Equal(new Point(10, 20), a.Location);

                FormManager.ClearAllForms();
                Assert.Empty(FormManager.loadedForms);
                Assert.Empty(FormManager.formLoadOrder);
            });
        }
    }
}
