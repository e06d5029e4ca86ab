// Stand-in for the phone's screen and touch: prints the page on top as text and carries out a
// user's commands on its elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    class Screen
    {
        public readonly ModalNavigation Navigation = new ModalNavigation();
        AlertArguments pendingAlert;

        public Screen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                string buttons = alert.Accept == null ? alert.Cancel : alert.Accept + "/" + alert.Cancel;
                Console.WriteLine("ALERT " + alert.Title + ": " + alert.Message + " [" + buttons + "]");
                // An alert with only a cancel button is answered false at once, while on a phone
                // it waits until the user dismisses it.
                if (alert.Accept == null)
                    alert.SetResult(false);
                else
                    pendingAlert = alert;
            });
        }

        public void Show()
        {
            Page page = Navigation.Top;
            Console.WriteLine("== " + page.GetType().Name);
            foreach (var (element, name) in Visible(page))
            {
                string text = Describe(element, name);
                if (text != null)
                    Console.WriteLine(text);
            }
            if (pendingAlert != null)
                Console.WriteLine("(an alert waits: answer yes|no)");
        }

        public void Run(string line)
        {
            string[] words = line.Split(' ', 3);
            string command = words[0];
            string target = words.Length > 1 ? words[1] : "";
            string rest = words.Length > 2 ? words[2] : "";
            if (pendingAlert != null && command != "answer" && command != "show")
            {
                Console.WriteLine("an alert waits: answer yes|no");
                return;
            }
            switch (command)
            {
                case "show":
                    return;
                case "answer":
                    if (pendingAlert == null)
                    {
                        Console.WriteLine("no alert to answer");
                        return;
                    }
                    var alert = pendingAlert;
                    pendingAlert = null;
                    alert.SetResult(target == "yes");
                    return;
                case "back":
                    // When the page leaves back unhandled and no modal page is open, nothing
                    // happens here, whereas on Android back from the first page closes the
                    // activity.
                    if (!Navigation.Top.SendBackButtonPressed() && Navigation.ModalStack.Count > 0)
                        Application.Current.NavigationProxy.PopModalAsync();
                    return;
                case "tap":
                    target = line.Substring(4).Trim();
                    var tappable = Find<View>(e => (e.Element is Button b && (e.Name == target || b.Text == target))
                        || (e.Element is ImageButton && e.Name == target)
                        || (e.Element is Image && e.Name == target && TapOf((View)e.Element) != null));
                    if (tappable is Button button)
                        button.SendClicked();
                    else if (tappable is ImageButton imageButton)
                        imageButton.SendClicked();
                    else if (tappable != null)
                        TapOf(tappable).SendTapped(tappable);
                    return;
                case "type":
                    var entry = Find<Entry>(e => e.Element is Entry en && (e.Name == target || en.Placeholder == target));
                    if (entry != null)
                        // The keyboard takes no more than MaxLength characters, as on the phone.
                        entry.Text = rest.Length > entry.MaxLength ? rest.Substring(0, entry.MaxLength) : rest;
                    return;
                case "pick":
                    var chosen = Find<View>(e => (e.Element is Picker || e.Element is DatePicker) && e.Name == target);
                    if (chosen is DatePicker datePicker)
                        datePicker.Date = DateTime.ParseExact(rest, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    else if (chosen is Picker picker)
                    {
                        if (picker.Items.Contains(rest))
                            picker.SelectedIndex = picker.Items.IndexOf(rest);
                        else
                            Console.WriteLine("no item " + rest + " in " + target);
                    }
                    return;
                case "select":
                case "tapimage":
                    var list = Find<ListView>(e => e.Element is ListView && e.Name == target);
                    if (list == null)
                        return;
                    var rows = (list.ItemsSource ?? new object[0]).Cast<object>().ToList();
                    if (!int.TryParse(rest, out int row) || row < 0 || row >= rows.Count)
                    {
                        Console.WriteLine("no row " + rest + " in " + target);
                        return;
                    }
                    if (command == "select")
                        list.SelectedItem = rows[row];
                    else
                    {
                        var image = Descendants(RowView(list, rows[row])).OfType<Image>().FirstOrDefault(i => TapOf(i) != null);
                        if (image != null)
                            TapOf(image).SendTapped(image);
                    }
                    return;
                case "pinch":
                    var pinched = Find<View>(e => e.Name == target);
                    var zoom = pinched == null ? null : Ancestors(pinched).OfType<View>()
                        .Select(v => v.GestureRecognizers.OfType<PinchGestureRecognizer>().FirstOrDefault()).FirstOrDefault(g => g != null);
                    if (zoom == null)
                    {
                        Console.WriteLine("nothing to pinch at " + target);
                        return;
                    }
                    IPinchGestureController controller = zoom;
                    // The pinch arrives as a single update with the given scale, centred at the
                    // origin. A finger pinch on a phone sends many small updates around the
                    // fingers' midpoint.
                    controller.SendPinchStarted(zoom.Parent, Point.Zero);
                    controller.SendPinch(zoom.Parent, double.Parse(rest, CultureInfo.InvariantCulture), Point.Zero);
                    controller.SendPinchEnded(zoom.Parent);
                    return;
                default:
                    Console.WriteLine("unknown command: " + command);
                    return;
            }
        }

        T Find<T>(Func<(Element Element, string Name), bool> match) where T : Element
        {
            var found = Visible(Navigation.Top).FirstOrDefault(match).Item1 as T;
            if (found == null)
                Console.WriteLine("nothing on the screen answers to that");
            return found;
        }

        static TapGestureRecognizer TapOf(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

        static IEnumerable<Element> Ancestors(Element element)
        {
            for (; element != null; element = element.Parent)
                yield return element;
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            yield return element;
            foreach (Element child in ((IElementController)element).LogicalChildren)
                foreach (Element e in Descendants(child))
                    yield return e;
        }

        /// <summary>Every visible element of a page, in order, with its x:Name.</summary>
        static IEnumerable<(Element, string)> Visible(Page page)
        {
            var names = new Dictionary<object, string>();
            foreach (FieldInfo field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (field.GetValue(page) is Element element && !names.ContainsKey(element))
                    names[element] = field.Name;
            return Walk(page, names);
        }

        static IEnumerable<(Element, string)> Walk(Element element, Dictionary<object, string> names)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            names.TryGetValue(element, out string name);
            yield return (element, name ?? element.StyleId);
            if (element is ListView)
                yield break;
            foreach (Element child in ((IElementController)element).LogicalChildren)
                foreach (var e in Walk(child, names))
                    yield return e;
        }

        static View RowView(ListView list, object row)
        {
            // Each call builds a fresh cell from the template and binds it to the row. A tap
            // therefore goes to this new view, not to a cell the list displays.
            var cell = (ViewCell)list.ItemTemplate.CreateContent();
            cell.BindingContext = row;
            return cell.View;
        }

        static string Describe(Element element, string name)
        {
            string label = name == null ? "" : " " + name;
            switch (element)
            {
                case Label l:
                    string text = l.FormattedText?.ToString() ?? l.Text;
                    return string.IsNullOrEmpty(text) ? null : "label" + label + ": " + text.Replace("\n", "\n    ");
                case Entry e:
                    string value = e.IsPassword ? new string('*', (e.Text ?? "").Length) : e.Text;
                    return "entry" + label + ": " + value + " (" + e.Placeholder + ")";
                case Button b:
                    return "button" + label + ": " + b.Text;
                case ImageButton ib:
                    return "imagebutton" + label + ": " + Address(ib.Source);
                case Picker p:
                    return "picker" + label + ": " + (p.SelectedItem ?? "(" + p.Title + ")") + " [" + string.Join("|", p.Items) + "]";
                case DatePicker d:
                    return "datepicker" + label + ": " + d.Date.ToString("yyyy-MM-dd");
                case Image i:
                    string address = Address(i.Source);
                    if (address == null)
                        return null;
                    return "image" + label + ": " + address + (i.Scale != 1 ? " (zoom " + i.Scale.ToString(CultureInfo.InvariantCulture) + ")" : "");
                case WebView w:
                    return "webview" + label + ": " + (w.Source as UrlWebViewSource)?.Url;
                case ListView lv:
                    var rows = (lv.ItemsSource ?? new object[0]).Cast<object>().Select((row, index) =>
                        "  [" + index + "] " + string.Join(" | ", Descendants(RowView(lv, row)).OfType<Label>()
                            .Select(t => t.Text).Where(t => !string.IsNullOrEmpty(t))).Replace("\n", "\n      "));
                    return string.Join("\n", new[] { "list" + label + ":" }.Concat(rows));
                default:
                    return null;
            }
        }

        static string Address(ImageSource source)
        {
            switch (source)
            {
                case UriImageSource uri: return uri.Uri?.OriginalString;
                case FileImageSource file: return string.IsNullOrEmpty(file.File) ? null : file.File;
                default: return null;
            }
        }
    }
}
