// Stand-in for Acr.UserDialogs (not served): the dialogs the app uses. Each dialog is written to the
// console and kept in Shown; an action sheet is answered by the option that Choose names (else it is
// cancelled), and that option's action runs, as a user's tap would.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum ToastPosition
    {
        Top,
        Bottom
    }

    public class ToastConfig
    {
        public ToastConfig(string message) => Message = message;

        public string Message { get; set; }
        public ToastPosition Position { get; set; }
        public Color? BackgroundColor { get; set; }
        public Color? MessageTextColor { get; set; }
    }

    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action = null)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; set; }
        public Action Action { get; set; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }
        public List<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();
        public ActionSheetOption Cancel { get; set; }
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public interface IUserDialogs
    {
        IDisposable Toast(string message, TimeSpan? dismissTimer = null);
        IDisposable Toast(ToastConfig config);
        IDisposable Loading(string title = null);
        IDisposable ActionSheet(ActionSheetConfig config);
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; private set; }

        /// <summary>Called by the platform with its activity before the app starts.</summary>
        public static void Init(object activity) => Instance ??= new ConsoleDialogs();
    }

    /// <summary>What one dialog showed: its kind, title or message, and its options.</summary>
    public record ShownDialog(string Kind, string Text, IReadOnlyList<string> Options);

    public class ConsoleDialogs : IUserDialogs
    {
        readonly List<ShownDialog> _shown = new List<ShownDialog>();
        readonly Queue<string> _choices = new Queue<string>();

        public IReadOnlyList<ShownDialog> Shown
        {
            get { lock (_shown) return _shown.ToList(); }
        }

        /// <summary>The caption to pick at the next action sheet.</summary>
        public void Choose(string caption)
        {
            lock (_choices) _choices.Enqueue(caption);
        }

        /// <summary>
        /// In this stub dismissTimer is ignored. In Acr.UserDialogs it sets how long the toast
        /// stays.
        /// </summary>
        public IDisposable Toast(string message, TimeSpan? dismissTimer = null) => Toast(new ToastConfig(message));

        public IDisposable Toast(ToastConfig config) => Show("Toast", config.Message, Array.Empty<string>());

        public IDisposable Loading(string title = null) => Show("Loading", title, Array.Empty<string>());

        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            var options = config.Options.Select(o => o.Text).ToList();
            Show("ActionSheet", config.Title, options);
            // Acr.UserDialogs shows the sheet and returns at once. This stub instead takes the
            // next queued caption and runs the matching option's action, or Cancel's, before
            // returning.
            var choice = Next();
            (config.Options.FirstOrDefault(o => o.Text == choice) ?? config.Cancel)?.Action?.Invoke();
            return new Closer();
        }

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            Show("ActionSheet", title, buttons);
            var choice = Next();
            // This stub completes at once with the queued caption, or with cancel; the real call
            // waits for a tap. destructive and cancelToken are ignored.
            return Task.FromResult(buttons.Contains(choice) ? choice : cancel);
        }

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null)
        {
            Show("Alert", $"{config.Title}: {config.Message}", Array.Empty<string>());
            // Completes at once, whereas the real alert completes only when dismissed.
            return Task.CompletedTask;
        }

        string Next()
        {
            lock (_choices) return _choices.Count > 0 ? _choices.Dequeue() : null;
        }

        IDisposable Show(string kind, string text, IReadOnlyList<string> options)
        {
            lock (_shown) _shown.Add(new ShownDialog(kind, text, options));
            Console.WriteLine(options.Count == 0 ? $"{kind}: {text}" : $"{kind}: {text} [{string.Join(" | ", options)}]");
            return new Closer();
        }

        class Closer : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
