/*
 * Builds the example scene, feeds command lines through CommandReader.Execute with the console
 * captured, and checks what gets printed. The commands cover a button press, a wait, a read, an
 * SROptions property set and an unknown member.
 */
using System;
using System.IO;
using Example;
using Xunit;

namespace Tests
{
    public class ExampleTests : EngineTest
    {
        [Fact]
        public void CommandLinesPressButtonsWaitReadAndSetThroughTheReader()
        {
            SceneBuilder.LoadScene();
            TextWriter _console = Console.Out;
            StringWriter _output = new StringWriter();
            // Console output goes into a buffer and is put back in finally, so a failing command
            // cannot leave later tests writing into this buffer.
            Console.SetOut(_output);
            try
            {
                foreach (string _line in new[] { "TweenFloat TestTweenAdd90", "wait 3", "TweenFloat current", "SROptions MovementDelay 3", "Player nam" })
                    CommandReader.Execute(_line);
            }
            finally
            {
                Console.SetOut(_console);
            }
            // Only four lines are printed. The button press and the wait write nothing, and the
            // set prints its change event before the new value.
            Assert.Equal(new[] { "current = 90", "PropertyChanged MovementDelay", "MovementDelay = 3", "Player has no member nam taking 0 argument(s)" },
                _output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
