using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using The_Adhara_War;

namespace Game.Tests
{
    /// <summary>
    /// Test helper: runs the real God through Game.Run() as Program.Main does, and lets a test
    /// step it frame by frame from its own thread while pressing buttons on SDL virtual pads.
    /// The game thread waits while the test runs, so the test reads the game's own state.
    /// </summary>
    public sealed class GameDriver : GameComponent
    {
        public enum Button { A = 0, B = 1, X = 2, Y = 3, Back = 4, Start = 6, LeftShoulder = 9, RightShoulder = 10, Up = 11, Down = 12, Left = 13, Right = 14 }

        public readonly God God;
        private readonly SemaphoreSlim gameTurn = new SemaphoreSlim(0), testTurn = new SemaphoreSlim(0);
        private readonly IntPtr[] pads = new IntPtr[4];
        private readonly int padCount;
        private bool testDone, gameEnded;
        private Thread gameThread;
        private Exception thrown;
        public int Frame { get; private set; }

        /// <summary>False skips the game's Draw on the frames that follow, for long stretches
        /// where only the game's state matters.</summary>
        public bool Drawing { get; set; } = true;

        private GameDriver(God god, int padCount) : base(god)
        {
            God = god;
            this.padCount = padCount;
        }

        /// <summary>Runs the test against a new game with the given number of pads attached.</summary>
        public static void Play(Action<GameDriver> test, int padCount = 1)
        {
            Exception failure = null;
            try
            {
                using (var god = new God())
                {
                    var driver = new GameDriver(god, padCount) { gameThread = Thread.CurrentThread };
                    god.Components.Add(driver);
                    god.Exiting += (s, e) => driver.DetachPads();
                    EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs> seen =
                        (s, e) => { if (Thread.CurrentThread == driver.gameThread) driver.thrown = e.Exception; };
                    AppDomain.CurrentDomain.FirstChanceException += seen;
                    god.IsFixedTimeStep = false;
                    var thread = new Thread(() =>
                    {
                        driver.testTurn.Wait();
                        try { if (!driver.gameEnded) test(driver); }
                        catch (Exception e) { failure = e; }
                        driver.testDone = true;
                        driver.gameTurn.Release();
                    });
                    thread.Start();
                    // Run also ends by a Draw that throws: the test thread is released all the same.
                    try { god.Run(); }
                    finally
                    {
                        driver.gameEnded = true;
                        driver.testTurn.Release();
                        thread.Join();
                        AppDomain.CurrentDomain.FirstChanceException -= seen;
                    }
                }
            }
            finally
            {
                // MonoGame leaves the disposed game's GL context for the next game's loop to
                // delete, after SDL has quit, which crashes it: the context went with the display.
                ((System.Collections.IList)typeof(Microsoft.Xna.Framework.Graphics.GraphicsDevice)
                    .GetField("_disposeContexts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            }
            if (failure != null) throw new Exception("test failed", failure);
        }

        public override void Update(GameTime gameTime)
        {
            if (Frame++ == 0) AttachPads();
            testTurn.Release();
            gameTurn.Wait();
            if (!Drawing) Game.SuppressDraw();
            if (testDone) Game.Exit();
        }

        private void DetachPads()
        {
            for (int i = 0; i < pads.Length; i++) if (pads[i] != IntPtr.Zero) SDL_JoystickClose(pads[i]);
            Array.Clear(pads);
            while (SDL_NumJoysticks() > 0) SDL_JoystickDetachVirtual(0);
        }

        private void AttachPads()
        {
            for (int i = 0; i < padCount; i++)
            {
                var desc = new SDL_VirtualJoystickDesc { version = 1, type = 1, naxes = 6, nbuttons = 21 };
                int index = SDL_JoystickAttachVirtualEx(ref desc);
                pads[i] = SDL_JoystickOpen(index);
            }
        }

        /// <summary>Lets the game run n frames.</summary>
        public void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                if (gameEnded) throw new InvalidOperationException("the game ended (an exception in Update calls Exit)", thrown);
                gameTurn.Release();
                testTurn.Wait();
            }
            if (gameEnded) throw new InvalidOperationException("the game ended (an exception in Update calls Exit)", thrown);
        }

        /// <summary>Runs frames until the game ends of itself, which must not be by an exception.</summary>
        public void UntilEnded(int max = 10)
        {
            thrown = null;
            for (int i = 0; i < max && !gameEnded; i++) { gameTurn.Release(); testTurn.Wait(); }
            if (!gameEnded) throw new TimeoutException("the game did not end in " + max + " frames");
            if (thrown != null) throw new InvalidOperationException("the game ended by an exception", thrown);
        }

        /// <summary>Runs frames until the condition holds; fails after max frames.</summary>
        public void Until(Func<bool> condition, int max = 5000, string what = "condition")
        {
            for (int i = 0; !condition(); i++)
            {
                if (i >= max) throw new TimeoutException(what + " not reached in " + max + " frames");
                Frames(1);
            }
        }

        public void Hold(Button button, bool down, int pad = 0) { SDL_JoystickSetVirtualButton(pads[pad], (int)button, (byte)(down ? 1 : 0)); }

        /// <summary>Presses and releases a button, giving the game a few frames on each side.</summary>
        public void Tap(Button button, int pad = 0)
        {
            Hold(button, true, pad);
            Frames(3);
            Hold(button, false, pad);
            Frames(3);
        }

        /// <summary>Left stick, -1..1 on each axis; up is positive as in XNA.</summary>
        public void Stick(float x, float y, int pad = 0)
        {
            SDL_JoystickSetVirtualAxis(pads[pad], 0, (short)(x * 32767));
            SDL_JoystickSetVirtualAxis(pads[pad], 1, (short)(-y * 32767));
        }

        /// <summary>A trigger, 0..1; SDL reads the axis minimum as a released trigger.</summary>
        public void Trigger(bool right, float value, int pad = 0)
        {
            SDL_JoystickSetVirtualAxis(pads[pad], right ? 5 : 4, (short)(value * 65535 - 32768));
        }

        private static FieldInfo Field(string name)
        {
            return typeof(God).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                ?? throw new MissingFieldException("God", name);
        }

        public T Get<T>(string name) { return (T)Field(name).GetValue(God); }

        public void Set(string name, object value)
        {
            var field = Field(name);
            field.SetValue(God, field.FieldType.IsEnum && value is string s ? Enum.Parse(field.FieldType, s) : value);
        }

        public string State { get { return Field("screenState").GetValue(God).ToString(); } }

        public string Command { get { return Field("commandState").GetValue(God).ToString(); } }

        public object Call(string method, params object[] args)
        {
            return typeof(God).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(God, args);
        }

        /// <summary>Boots through loading and the title fade, and presses A on the given pad.</summary>
        public void BootToTitleMenu(int pad = 0)
        {
            Until(() => State == "TitleDetect", 5000, "TitleDetect");
            Tap(Button.A, pad);
            Until(() => State == "TitleMenu", 10, "TitleMenu");
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SDL_VirtualJoystickDesc
        {
            public ushort version, type, naxes, nbuttons, nhats, vendor_id, product_id, padding;
            public uint button_mask, axis_mask;
            public IntPtr name, userdata, update, setPlayerIndex, rumble, rumbleTriggers, setLED, sendEffect;
        }

        private const string Sdl = "libSDL2-2.0.so.0";
        [DllImport(Sdl)] private static extern int SDL_JoystickAttachVirtualEx(ref SDL_VirtualJoystickDesc desc);
        [DllImport(Sdl)] private static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport(Sdl)] private static extern int SDL_NumJoysticks();
        [DllImport(Sdl)] private static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport(Sdl)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
    }
}
