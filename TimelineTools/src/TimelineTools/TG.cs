/*
 * Static helpers for a Sony Vegas tool: Win32 calls for keyboard state, window search, focus and
 * placement, plus code that rounds a Timecode to a whole frame and attaches fade transitions or
 * video effects, with presets and keyframes, to an event. The methods share no state and are
 * linked only by calls: PutEffect looks for an existing effect through GetEffectByPluginNode,
 * HotKeyCtrlR builds on KeyPress, and GetEditHWND runs the recursive GetChildWindow before
 * SetFocus. Most failures are caught inside, either passed to BF.A or dropped, so callers get a
 * default such as false, null, '0' or IntPtr.Zero instead of an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sony.Vegas;
using A;
using System.Drawing;
using System.IO;


namespace TimelineTools
{
  sealed class TG
  {
    /// <summary>
    /// Win32 tree-view messages are numbered from TV_FIRST, so the four TVM values below are
    /// offsets from it; LB_SETTABSTOPS is a list-box message.
    /// </summary>
    public const int TV_FIRST = 0x1100;
    public const int TVM_SELECTITEM = TV_FIRST + 11;
    public const int TVM_GETNEXTITEM = TV_FIRST + 10;
    public const int TVM_GETITEM = TV_FIRST + 12;
    public const int TVM_ENSUREVISIBLE = TV_FIRST + 20;
    public const int LB_SETTABSTOPS = 0x0192;

    [DllImport("user32.dll")]
    public static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle lpRect);

    [DllImport("user32.dll")]
    public static extern int MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

    // Определяет положение задржанных клавиш.
    // Нажатие клавиши UP не учитывается.
    [DllImport("user32.dll")]
    public static extern ushort GetAsyncKeyState(int vKey);

    // Преобразует коды виртуальных клавиш в кодированное значение клавиатуры.
    // Как правило, используется uMapType = 2 (VK_MAP)  Коды возвращает в "верхнем" регистре.
    [DllImport("user32.dll")]
    public static extern int MapVirtualKey(uint uCode, uint uMapType);

    /// <summary>
    /// lParam is passed by reference, so the receiving window gets a pointer to the int.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern IntPtr SendMessage(int hWnd, int Msg, int wParam, ref int lParam);

    /// <summary>
    /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a zero result; a
    /// null class or title matches any window.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string lclassName, string windowTitle);

    [DllImport("user32.dll")]
    public static extern IntPtr SetFocus(IntPtr hWnd);

    // lParam - KeyData virtual key code u mapping
    public static char virtualKeyCodeToChar(KeyEventArgs e)
    {
      try
      {
        // Map type 2 turns the key code into its unshifted character in the low word. A dead key
        // sets the top bit, so keychar is negative, Convert.ToChar throws OverflowException and
        // the catch returns '0'. A key with no character gives 0, which becomes '\0', not '0'.
        int keychar = MapVirtualKey((uint)e.KeyCode, 2);
        char s = System.Convert.ToChar(keychar);
        return s;
      }
      catch (Exception ex)
      {
        BF.A(ex, "TG.virtualKeyCodeToChar(KeyEventArgs e)", ex.Message, "");
        return '0';
      }
    }

    // x86 - 32
    // x64 - 64
    public static bool bit()
    {
      // Measures the running process, not the OS: a 32-bit process on 64-bit Windows has
      // IntPtr.Size 4, giving 32 and false.
      int arch = IntPtr.Size * 8; // IntPtr.Size = 4 или 8
      return (arch == 64);
    }

    // "Работающий" разворот строки
    public static String reverse(String s)
    {
      // Reverses UTF-16 code units one at a time; a null s throws here, and nothing catches it.
      char[] charArray = s.ToCharArray();
      Array.Reverse(charArray);
      return new String(charArray);
    }


    // Вроде работает, но вдруг 30FPS и какой-то экзотический формат
    public static Timecode rofr(Timecode tc)
    {
      // Example at 25 fps: a frame is 40 ms, so deltams is 20. If FrameCount gives the whole
      // frames below tc, 1030 ms gives r = 25 frames = 1000 ms, and the 30 ms remainder exceeds
      // 20, so r becomes 26 frames = 1040 ms.
      double deltams = Timecode.FromFrames(1).ToMilliseconds() / 2; // Полкадра в ms
      Timecode r = Timecode.FromFrames(tc.FrameCount);
      // Only a remainder strictly above half a frame rounds up; exactly half a frame stays on the
      // lower frame.
      if ((tc - r).ToMilliseconds() > deltams)
      {
        r = r + Timecode.FromFrames(1);
      }
      return r;
    }



    // -------------------------------------------------
    // Вроде работает жестко
    public static String deleteAppDataPath()
    {
      String parent = "";
      try
      {
        // Reading LocalUserAppDataPath creates the folder if it is missing. Directory.Delete
        // without recursion succeeds only on an empty folder; otherwise it throws, and the method
        // returns this path instead of its parent.
        parent = Application.LocalUserAppDataPath;
        Directory.Delete(parent);
        parent = Directory.GetParent(parent).FullName;

        // Runs only after the delete worked: the parent folder's attributes are reset to Normal,
        // and an error here is dropped with parent already holding the parent path.
        File.SetAttributes(parent, FileAttributes.Normal);  // если папка жесткая, то удалить ее нельзя
      }
      catch
      {
      }
      // The empty string comes back only if reading the app-data path itself failed.
      return parent;
    }

    // Возвращает эффект видеособытия для указанного плагина или null
    public static Effect GetEffectByPluginNode(PlugInNode media, VideoEvent vm)
    {
      Effect res = null;
      try
      {
        // The first effect whose plug-in name equals media.Name, compared case-sensitively, wins;
        // effects without a PlugIn are skipped. Any exception, such as from a null argument,
        // leaves res null.
        foreach (Effect effect in vm.Effects)
        {
          if (effect.PlugIn != null)
          {
            if (effect.PlugIn.Name.Equals(media.Name))
            {
              res = effect;
              break;
            }
          }
        }
      }
      catch
      {
      }
      return res;
    }

    // Fade
    public static bool PutEffectFade(VideoEvent di, PlugInOption oe) {
      Effect effect = null;
      PlugInNode pin = null;
      bool added = false;
      bool inserted = false;
      bool isout = false;

      try {
        // The plug-in is looked up by oe.Name; if none is found, the event is left unchanged and
        // false is returned.
        pin = BF.ano.PlugIns.GetChildByName(oe.Name);
        if (pin == null) {
          return added;
        }
        if (oe.FadeIn) {
          // The fade length is set before the preset search, so it changes even when no preset
          // named oe.Preset is in oe.A.Presets; in that case inserted stays false.
          di.FadeIn.Length = oe.Time;
          foreach (EffectPreset preset in oe.A.Presets) {
            if (preset.Name.Equals(oe.Preset)) {
              try {
                effect = new Effect(pin);
                // The new effect becomes the fade-in transition before it gets its preset; an
                // error in either step ends the search and leaves inserted false.
                di.FadeIn.Transition = effect;
                effect.Preset = oe.Preset;
                effect = null;
                inserted = true;
                break;
              } catch {
                break;
              }
            }
          }
        }
        if (oe.FadeOut) {
          // Same steps as the fade-in branch, on the fade-out side, with success recorded in
          // isout.
          di.FadeOut.Length = oe.Time;
          foreach (EffectPreset preset in oe.A.Presets) {
            if (preset.Name.Equals(oe.Preset)) {
              try {
                effect = new Effect(pin);
                di.FadeOut.Transition = effect;
                effect.Preset = oe.Preset;
                effect = null;
                isout = true;
                break;
              } catch {
                break;
              }
            }
          }
        }
      } catch {
      }
      // A side that was not requested counts as done: FadeIn true with its preset applied and
      // FadeOut false gives true && true = true, while a failed fade-in gives false. Asking for
      // neither side returns true once the plug-in exists.
      added = (oe.FadeIn ? inserted : true) && (oe.FadeOut ? isout : true);
      return added;
    }

    // Добаляет (или находит существующий) эффект для видеособытия
    // По умолчанию добавляет эфеект(ы) в конец
    // EFD = Insert  aea = (-1; N]
    // EFD = Index   aea = [0; N]
    // EFD = V   aea = [0; N]
    // EFD = Puid  aea = string
    // true если успешно
    public static bool PutEffect(bool isgen, VideoEvent di, PlugInNode pin, PlugInOption fx, bool clear = false,
      EffectPlacement EFD = EffectPlacement.A, object aea = null) {
      Keyframe f = null;
      Effect effect = null;
      bool added = false;
      int lai = 0;
      string puid;
      bool sll;
      int index;
      bool ok;
      try {
        // Only di.Effects is searched for an effect of plug-in fx.A; if one is found, placement is
        // skipped and the preset or keyframe step below works on that effect.
        effect = GetEffectByPluginNode(fx.A, di);
        // Если эффект отсутствует - добавляем на видеособытие.
        if (effect == null) {
          switch (EFD) {
            case EffectPlacement.A: {
                // isgen selects the effects of the active take's media, reached by casting di to
                // TrackEvent; otherwise the event's own chain is used. In this case the new effect
                // is appended.
                if (isgen) {
                  // NG
                  effect = new Effect(fx.A);
                  ((TrackEvent)di).ActiveTake.Media.Effects.Add(effect);
                } else {
                  // Video
                  effect = new Effect(fx.A);
                  di.Effects.Add(effect);
                }
                break;
              }
            case EffectPlacement.D: {
              // aea must be a boxed int; null or another type throws, and the outer catch returns
              // false. An index equal to Count inserts at the end, and one above Count returns
              // false with nothing added.
              lai = (int) aea;
              if (di.Effects.Count >= lai) {
                effect = new Effect(fx.A);
                di.Effects.Insert(lai, effect);
              } else {
                return added;
              }
              break;
              }
            case EffectPlacement.B: {
              // The effect at index lai is removed and the new one inserted in its place. An index
              // equal to Count passes this test but makes RemoveAt throw, which the outer catch
              // turns into false.
              lai = (int)aea;
              if (isgen) {
                if (((TrackEvent)di).ActiveTake.Media.Effects.Count >= lai) {
                  effect = new Effect(fx.A);
                  ((TrackEvent)di).ActiveTake.Media.Effects.RemoveAt(lai);
                  ((TrackEvent)di).ActiveTake.Media.Effects.Insert(lai,effect);
                } else {
                  return added;
                }
              } else {
                if (di.Effects.Count >= lai) {
                  effect = new Effect(fx.A);
                  di.Effects.RemoveAt(lai);
                  di.Effects.Insert(lai, effect);
                } else {
                  return added;
                }
              }
              break;
            }
            case EffectPlacement.C: {
              // Here aea is a plug-in name, matched without regard to case against the names in
              // the chosen chain.
              puid = ((string) aea).ToLower();
              sll = false;
              if (isgen) {
                foreach (Effect effect1 in ((TrackEvent)di).ActiveTake.Media.Effects) {
                  if (effect1.PlugIn.Name.ToLower().Equals(puid)) {
                    added = true;
                    // The match is removed and replaced at the same position: if it was last,
                    // AddEffect with pin appends the replacement, otherwise a new Effect of fx.A
                    // is inserted at the old index. The loop breaks right after, since the
                    // collection it enumerates has just changed.
                    index = effect1.Index;
                    ok = ((index.Equals(((TrackEvent)di).ActiveTake.Media.Effects.Count - 1)));
                    ((TrackEvent)di).ActiveTake.Media.Effects.RemoveAt(index);
                    if (ok) {
                      effect = (((TrackEvent)di).ActiveTake.Media.Effects.AddEffect(pin));
                    } else {
                      effect = new Effect(fx.A);
                      ((TrackEvent)di).ActiveTake.Media.Effects.Insert(index, effect);
                    }
                    sll = true;
                    break;
                  }
                }
                // With no match, fx.A is appended to di.Effects.
                if (!sll) effect = di.Effects.AddEffect(fx.A);
              } else {
                foreach (Effect effect1 in di.Effects) {
                  if (effect1.PlugIn.Name.ToLower().Equals(puid)) {
                    added = true;
                    index = effect1.Index;
                    ok = ((index.Equals(di.Effects.Count - 1)));
                    di.Effects.RemoveAt(index);
                    if (ok) {
                      effect = (di.Effects.AddEffect(pin));
                    } else {
                      effect = new Effect(fx.A);
                      di.Effects.Insert(index, effect);
                    }
                    sll = true;
                    break;
                  }
                }
                if (!sll) effect = di.Effects.AddEffect(fx.A);
              }
              break;
            }
          }
        }
        // An EFD value not handled above leaves effect null, so this line throws and the outer
        // catch returns false. With no keyframes, the whole effect takes fx.Preset and the method
        // returns true; if that throws, a message box names the plug-in, effects whose plug-in
        // name equals fx.A.Name, ignoring case, are removed from the chain, and false is returned.
        if (effect.Keyframes.Count == 0) {
          try {
            effect.Preset = fx.Preset;
            return true;
          } catch {
            MessageBox.Show("У «" + fx.A.Name + "» нет предустановки", "Ошибка");
            if (isgen) {
              foreach (Effect effect1 in ((TrackEvent)di).ActiveTake.Media.Effects) {
                if (effect1.PlugIn.Name.Equals(fx.A.Name, StringComparison.CurrentCultureIgnoreCase)) {
                  ((TrackEvent)di).ActiveTake.Media.Effects.RemoveAt(effect1.Index);
                }
              }
            } else {
              foreach (Effect effect1 in di.Effects) {
                if (effect1.PlugIn.Name.Equals(fx.A.Name, StringComparison.CurrentCultureIgnoreCase)) {
                  di.Effects.RemoveAt(effect1.Index);
                }
              }
            }
            return false;
          }
        }

        // With keyframes present, clear first empties them.
        if (clear) effect.Keyframes.Clear();
        // A zero fx.Time reuses the first keyframe, and any other time gets a new keyframe at that
        // time; the preset is then applied to the chosen keyframe only when fx.Preset is not null
        // or empty.
        if (fx.Time.Equals(Timecode.FromMilliseconds(0))) {
          f = effect.Keyframes[0];
        } else {
          f = new Keyframe(fx.Time);
          effect.Keyframes.Add(f);
        }
        if (!(string.IsNullOrEmpty(fx.Preset))) {
          f.Preset = fx.Preset;
        }
        added = true;
      } catch {
        added = false;
      }
      return added;
    }
        
    // Нажата ли клавиша
    public static Boolean KeyPress(Keys key)
    {
      try
      {
        // Bit 0x8000 is set while the key is down at the moment of the call; the low bit, which
        // reports a press since an earlier call, is masked away.
        int i = GetAsyncKeyState((int)key) & 0x8000;
        return (0 != i) ? true : false;
      }
      catch (Exception ex)
      {
        BF.A(ex, "TimelineToolsGui.KeyPress(Keys key)", ex.Message, "");
      }
      return false;
    }

    // Удержание ctrl+R
    public static Boolean HotKeyCtrlR()
    {
      Boolean n = false;
      // Only the left Ctrl key is checked, and both keys must be down while this runs, so right
      // Ctrl with R gives false.
      if (KeyPress(Keys.LControlKey))
      {
        if (KeyPress(Keys.R))
        {
          n = true;
        }
      }
      return n;
    }

    // Positions the window in the center of the other
    public static void centeringForm(Control par, Form ch)
    {
      if (par == null || ch == null) return;

      // Window specifications parents and child forms
      Point parentPoint = par.Location;
      Point childPoint = ch.Location;
      Size parentSize = par.Size;
      Size childSize = ch.Size;
      // Перевести координаты окон в экранную систему координат
      parentPoint = (par.Parent != null) ? par.Parent.PointToScreen(parentPoint) : parentPoint;
      childPoint = ch.PointToScreen(childPoint);
      // Calculate the displacement window
      var deltaWindow = new Point((parentSize.Width - childSize.Width) / 2,
            (parentSize.Height - childSize.Height) / 2);
      // The offset is half the size difference: an 800x600 parent and a 400x300 child give (200,
      // 150). A child larger than the parent gets a negative offset and lands above and left of
      // the parent's corner. The result is a screen point, which matches ch.Location when ch is a
      // top-level form.
      parentPoint.X += deltaWindow.X;
      parentPoint.Y += deltaWindow.Y;
      // Reposition
      ch.Location = parentPoint;
    }

    // Positions the window in the center of the other
    public static void CenteringWindow(Form childWindow, Form parentWindow)
    {
      try
      {
        if (childWindow == null)
        {
          return;
        }
        if (parentWindow == null)
        {
          return;
        }
        // Specifications child window
        Rectangle rchild = new Rectangle(0, 0, 0, 0);
        // GetWindowRect writes a RECT of left, top, right and bottom into X, Y, Width and Height,
        // so Width and Height here hold the right and bottom edges in screen coordinates.
        bool isrl = GetWindowRect(childWindow.Handle, ref rchild);
        // Right edge minus left edge gives the real width, for example edges 50 and 450 give 400;
        // the height comes the same way from bottom and top.
        int lef = rchild.Width - rchild.X;
        int top = rchild.Height - rchild.Y;
        // Specifications parent window
        Rectangle rparent = new Rectangle(0, 0, 0, 0);
        bool irpl = GetWindowRect(parentWindow.Handle, ref rparent);
        Point cp = new Point(0, 0);
        // Centre point of parentWindow, again from the right and bottom edges; for example edges
        // 100 and 500 give 100 + 400 / 2 = 300.
        cp.X = rparent.X + (rparent.Width - rparent.X) / 2;
        cp.Y = rparent.Y + (rparent.Height - rparent.Y) / 2;
        Point np = new Point(0, 0);
        // The top-left corner is the parent's centre minus half the child's size; for example
        // centre X 150 and width 400 give -50, which the next step clamps to 0. Right and bottom
        // edges are not clamped.
        np.X = cp.X - (lef / 2);
        np.Y = cp.Y - (top / 2);
        // Чтобы окно не вынесло за левый, верхний элемент экрана
        np.X = (np.X < 0) ? 0 : np.X;
        np.Y = (np.Y < 0) ? 0 : np.Y;
        // The window moved here is childWindow, centred on parentWindow and keeping its own size.
        int i = MoveWindow(childWindow.Handle, np.X, np.Y, lef, top, false);
      }
      catch (Exception ex)
      {
        BF.A(ex, "CenteringWindow(Form childWindow, Form parentWindow)", ex.Message, "");
      }
    }

    /// <summary>
    /// Passes IntPtr.Zero as childAfter.
    /// </summary>
    public static IntPtr GetChildWindow(IntPtr parent, string childClass, string childTitle)
    {
      return GetChildWindow(parent, IntPtr.Zero, childClass, childTitle);
    }

    /// <summary>
    /// Depth-first search: the direct children of parent are checked first for the class and title,
    /// then each child in turn is searched recursively, and the first handle found is returned.
    /// IntPtr.Zero means no match at any depth or an exception passed to BF.A.
    /// </summary>
    public static IntPtr GetChildWindow(IntPtr parent, IntPtr childAfter, string childClass, string childTitle)
    {
      try
      {
        // Try to find the assigned window handle.
        IntPtr result = FindWindowEx(parent, IntPtr.Zero, childClass, childTitle);
        // If the window handle was not found then...
        if (result == IntPtr.Zero)
        {
          // Get the list of all child windows...
          IntPtr child = FindWindowEx(parent, IntPtr.Zero, null, null);
          // While a child window exists and the result is still zero...
          while (child != IntPtr.Zero && result == IntPtr.Zero)
          {
            // Search the window by is handle instead of its parent handle
            result = GetChildWindow(child, IntPtr.Zero, childClass, childTitle);
            // If a child window is not found...
            if (result == IntPtr.Zero)
            {
              // Get the next window...
              child = FindWindowEx(parent, child, null, null);
            }
          }
        }
        // Return the result.
        return result;
      }
      catch (Exception ex)
      {
        BF.A(ex, "GetChildWindow(IntPtr parent, IntPtr childAfter, string childClass, string childTitle)", ex.Message, "");
        return IntPtr.Zero;
      }
    }// GetChildWindow()


    /// <summary>
    /// Finds the first window of class TimelineView under the main window, at any depth and with
    /// any title, and gives it keyboard focus. SetFocus works only for a window attached to the
    /// calling thread's message queue, and neither the handle nor the result is returned.
    /// </summary>
    public static void GetEditHWND()
    {
       try {
        IWin32Window a = BF.ano.MainWindow;
        IntPtr nHwnd = GetChildWindow(a.Handle, "TimelineView", null);
        IntPtr intPtr = SetFocus(nHwnd);
      } catch(Exception ex) {
          BF.A(ex, "TimelineViewHWND()", ex.Message, "");
      }
   }   

  }
}
