/*
 * Opens a Form1, clicks its first button and checks that the first text box then holds exactly
 * four lines, each giving a number, a state and a slash-separated pair in parentheses.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1
{
    public class Form1Tests
    {
        static T Field<T>(Form1 form, string name)
        {
            // Reads a private instance field by reflection; an unknown name makes GetField return
            // null, so the test fails with an exception.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void ButtonReadsTheFourBoxesOfTheSampleSheet()
        {
            using (var form = new Form1())
            {
                // The form is shown first because PerformClick only raises Click on a button that
                // can be selected, which needs a visible form.
                form.Show();
                Field<Button>(form, "button1").PerformClick();
                string[] lines = Field<TextBox>(form, "textBox1").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                form.Close();

                Assert.Equal(4, lines.Length);
                Assert.Matches(@"^#1 CHECKED \([\d.,]+/[\d.,]+\)$", lines[0]);
                Assert.Matches(@"^#2 UNCHECKED \(0/0\)$", lines[1]);
                Assert.Matches(@"^#3 Unknown \([\d.,]+/[\d.,]+\)$", lines[2]);
                Assert.Matches(@"^#4 CHECKED \([\d.,]+/[\d.,]+\)$", lines[3]);
            }
        }
    }
}
