using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;

namespace 破解会让电脑无限重启
{
    public sealed class TextScroller : IDisposable
    {
        private OnlineRecognizer? _recognizer;
        private EngineSession? _session;
        private SessionHost? _sessionHost;
        private readonly RichTextBox _rtb;
        private readonly Dispatcher _uiDispatcher;
        private static int _sharedCount;
        // 回调事件定义
        private Action<string>? _statusCallback;
        private Action<float>? _progressCallback;

        private int _lastPageStartIndex;
        private int _lastPageEndIndex;
        private int _lastHighlightStart;
        private bool _isRunning = false;
        private double _lastTargetOffset;
        private int _lastReadCharEnd;
        private string _plainText = string.Empty;
        private StringBuilder _textBuilder = new StringBuilder();
        private TextRange? _highlightRange;
        private DispatcherTimer _scrollTimer;
        private double _scrollTargetOffset;
        private double _scrollStartOffset;
        private double _scrollCurrentOffset;
        private bool _isScrolling = false;
        private DateTime _lastScrollTime = DateTime.MinValue;
        private int[] _textIndexMap; // 映射索引：在原文本中的索引 -> 在不含标点文本中的索引
        private string _textWithoutPunctuation; // 不含标点的文本

        // 存储文本块的顺序和位置索引
        private List<BlockEntry> _blockPositions = new List<BlockEntry>();

        private string _logFilePath = string.Empty;

        public TextScroller(RichTextBox richTextBox, Dispatcher uiDispatcher)
        {
            _rtb = richTextBox;
            _uiDispatcher = uiDispatcher;
            
            // 初始化滚动定时器
            _scrollTimer = new DispatcherTimer(DispatcherPriority.Render);
            _scrollTimer.Interval = TimeSpan.FromMilliseconds(16); // ~60fps
            _scrollTimer.Tick += ScrollTimer_Tick;
            
            _logFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), StringDecryptor.GetString(217867839));

            // 添加文本变化事件处理，以更新高亮位置
            _rtb.TextChanged += RtbTextChanged;
            _rtb.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(RtbScrollChanged));
        }

        public static int GetSharedCount() 
        {
            return _sharedCount;
        }

        public static void SetSharedCount(int value)
        {
            _sharedCount = value;
        }

        /// <summary>
        /// 获取状态回调
        /// </summary>
        public Action<string>? GetStatusCallback()
        {
            return _statusCallback;
        }

        /// <summary>
        /// 设置状态回调
        /// </summary>
        public void SetStatusCallback(Action<string>? callback)
        {
            _statusCallback = callback;
        }

        /// <summary>
        /// 获取进度回调
        /// </summary>
        public Action<float>? GetProgressCallback()
        {
            return _progressCallback;
        }

        /// <summary>
        /// 设置进度回调
        /// </summary>
        public void SetProgressCallback(Action<float>? callback)
        {
            _progressCallback = callback;
        }

        /// <summary>
        /// 获取是否正在运行
        /// </summary>
        public bool IsRunning()
        {
            return _isRunning;
        }

        /// <summary>
        /// RichTextBox滚动位置变化时的处理器
        /// </summary>
        private void RtbScrollChanged(object? sender, ScrollChangedEventArgs e)
        {
            object[] args = new object[3] { this, sender, e };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "o&SuriS`aS", args);
        }

        /// <summary>
        /// WPF RichTextBox文本变化时重新计算文本位置
        /// </summary>
        private void RtbTextChanged(object? sender, TextChangedEventArgs e)
        {
            if (_isRunning)
            {
                RebuildTextAndIndex();
            }
        }

        private void RebuildTextAndIndex()
        {
            object[] args = new object[1] { this };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), ")<BuCiS`aP", args);
        }

        /// <summary>
        /// 滚动定时器的Tick事件处理程序
        /// </summary>
        private void ScrollTimer_Tick(object? sender, EventArgs e)
        {
            object[] args = new object[3] { this, sender, e };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "pZ:T#iS`aO", args);
        }

        public static List<string> ListWindowTitles()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < SessionHost.GetDeviceCount(); i++)
            {
                try
                {
                    WindowInfo info = SessionHost.GetCapabilities(i);
                    list.Add(string.Format(StringDecryptor.GetString(217863162), i, info.GetProductName()));
                }
                catch
                {
                    list.Add(string.Format(StringDecryptor.GetString(217863146), i));
                }
            }
            return list;
        }

        [AsyncStateMachine(typeof(AsyncRunner))]
        public Task StartAsync()
        {
            object[] args = new object[1] { this };
            return (Task)AssemblyBootstrap.GetHost().ExecuteWithResult(AssemblyBootstrap.GetResourceStream(), "", args);
        }

        public void StopRunning()
        {
            if (!_isRunning)
            {
                return;
            }
            try
            {
                _isRunning = false;
                _sessionHost?.StopRecording();
            }
            catch (Exception)
            {
            }
        }

        private void SessionErrorHandler(object? sender, ErrorEventArgs e)
        {
            object[] args = new object[3] { this, sender, e };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "(ZjiBiS`b.", args);
        }

        private void YuyinConverterCompletedHandler(object? sender, CompletionEventArgs e)
        {
            Exception? error = e.GetException();
        }

        private void HandleRecognizedText(string text, bool isFinal)
        {
            object[] args = new object[3] { this, text, isFinal };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "Mrj-aiS`b/", args);
        }

        private void LoadDocumentBlocks()
        {
            object[] args = new object[1] { this };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "1Zdf^iS`aH", args);
        }

        private TextPointer? GetTextPointerFromCharIndex(int charIndex)
        {
            object[] args = new object[2] { this, charIndex };
            return (TextPointer)AssemblyBootstrap.GetHost().ExecuteWithResult(AssemblyBootstrap.GetResourceStream(), "", args);
        }

        private void MatchRecognizedText(string text, bool isFinal)
        {
            object[] args = new object[3] { this, text, isFinal };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "5NM\"iiS`bf", args);
        }

        private void HighlightFromTextIndex(int textIndex, int length)
        {
            int charIndex = MapOriginalToTextIndex(textIndex);
            if (charIndex < _lastReadCharEnd - 10)
            {
                return;
            }
            _lastReadCharEnd = charIndex;
            ApplySelectedPersistentHighlight(charIndex, length + 2);
        }

        /// <summary>
        /// 计算文本在当前页面可视区域中的起始索引
        /// </summary>
        /// <returns>可视区域的文本起始索引</returns>
        private int GetVisibleTextStartIndex()
        {
            ViewportOffsetReader reader = new ViewportOffsetReader();
            reader.owner = this;
            reader.result = 0;
            _uiDispatcher.Invoke(new Action(reader.ReadOffsetOnUi));
            return reader.result;
        }

        private int GetTextIndexInRichTextBox(TextPointer pointer)
        {
            if (pointer == null || _blockPositions.Count == 0)
            {
                return 0;
            }

            // 查找指针所在的文本块
            Block? block = null;
            DependencyObject? parent = pointer.Parent;
            while (parent != null)
            {
                Block? candidate = parent as Block;
                if (candidate != null)
                {
                    block = candidate;
                    break;
                }
                FrameworkContentElement? element = parent as FrameworkContentElement;
                if (element == null)
                {
                    break;
                }
                parent = element.Parent;
            }
            if (block == null)
            {
                return 0;
            }

            int blockStart = 0;
            foreach (BlockEntry entry in _blockPositions)
            {
                if (entry.Block == block)
                {
                    blockStart = entry.MatchIndex;
                    break;
                }
            }

            // 计算块内偏移
            int offset = 0;
            TextPointer? current = block.ContentStart;
            while (current != null && current.CompareTo(pointer) < 0)
            {
                if (current.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.Text)
                {
                    int runLength = current.GetTextRunLength(LogicalDirection.Forward);
                    TextPointer? next = current.GetPositionAtOffset(runLength);
                    if (next != null && next.CompareTo(pointer) <= 0)
                    {
                        offset += runLength;
                        current = next;
                        continue;
                    }
                    int count = 0;
                    TextPointer? walker = current;
                    while (walker != null && walker.CompareTo(pointer) < 0)
                    {
                        walker = walker.GetPositionAtOffset(1, LogicalDirection.Forward);
                        if (walker != null && walker.GetPointerContext(LogicalDirection.Backward) == TextPointerContext.Text)
                        {
                            count++;
                        }
                    }
                    offset += count;
                    break;
                }
                current = current.GetNextContextPosition(LogicalDirection.Forward);
            }
            return blockStart + offset;
        }

        private void BuildTextIndexMap()
        {
            if (string.IsNullOrEmpty(_plainText))
            {
                _textIndexMap = new int[0];
                _textWithoutPunctuation = string.Empty;
                return;
            }
            _textIndexMap = new int[_plainText.Length];
            StringBuilder builder = new StringBuilder();
            int count = 0;
            for (int i = 0; i < _plainText.Length; i++)
            {
                char c = _plainText[i];
                _textIndexMap[i] = count;
                if (!char.IsWhiteSpace(c) && !char.IsPunctuation(c) && !((IEnumerable<char>)StringDecryptor.GetString(217863119)).Contains(c))
                {
                    builder.Append(c);
                    count++;
                }
            }
            _textWithoutPunctuation = builder.ToString();
        }

        private int MapTextToOriginalIndex(int index)
        {
            if (_textIndexMap == null || _textIndexMap.Length == 0)
            {
                BuildTextIndexMap();
            }
            if (index < 0)
            {
                return 0;
            }
            if (index >= _textIndexMap.Length)
            {
                return _textWithoutPunctuation?.Length ?? 0;
            }
            return _textIndexMap[index];
        }

        private int MapOriginalToTextIndex(int index)
        {
            if (_textIndexMap == null || _textIndexMap.Length == 0)
            {
                BuildTextIndexMap();
            }
            if (index <= 0)
            {
                return 0;
            }
            for (int i = 0; i < _textIndexMap.Length; i++)
            {
                if (_textIndexMap[i] >= index)
                {
                    return i;
                }
            }
            return _plainText?.Length ?? 0;
        }

        private int ValidateHighlightLength(int start, int length)
        {
            if (_textIndexMap == null || _textIndexMap.Length == 0)
            {
                return Math.Min(length, 10);
            }
            int end = MapTextToOriginalIndex(start) + length;
            return Math.Min(Math.Max(MapOriginalToTextIndex(end) - start, 1), 20);
        }

        private double ComputeSimilarity(string first, string second)
        {
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
            {
                return 0.0;
            }
            return (double)LongestCommonSubsequenceLength(first, second) / Math.Max(first.Length, second.Length);
        }

        private int LongestCommonSubsequenceLength(string first, string second)
        {
            int firstLength = first.Length;
            int secondLength = second.Length;
            int[] previous = new int[secondLength + 1];
            int[] current = new int[secondLength + 1];
            for (int i = 1; i <= firstLength; i++)
            {
                for (int j = 1; j <= secondLength; j++)
                {
                    if (first[i - 1] == second[j - 1])
                    {
                        current[j] = previous[j - 1] + 1;
                    }
                    else
                    {
                        current[j] = Math.Max(previous[j], current[j - 1]);
                    }
                }
                int[] swap = previous;
                previous = current;
                current = swap;
                Array.Clear(current, 0, current.Length);
            }
            return previous[secondLength];
        }

        private int Correction(string? text, int start, out int matchLength)
        {
            object[] args = new object[4] { this, text, start, 0 };
            try
            {
                return (int)AssemblyBootstrap.GetHost().ExecuteWithResult(AssemblyBootstrap.GetResourceStream(), "", args);
            }
            finally
            {
                matchLength = (int)args[3];
            }
        }

        private int CorrectPointerOffset(string? text, int start, int end, out int matchLength)
        {
            object[] args = new object[5] { this, text, start, end, 0 };
            try
            {
                return (int)AssemblyBootstrap.GetHost().ExecuteWithResult(AssemblyBootstrap.GetResourceStream(), "fAu,WiS`b<", args);
            }
            finally
            {
                matchLength = (int)args[4];
            }
        }

        private int CorrectTargetOffset(string text, out int matchLength)
        {
            object[] args = new object[3] { this, text, 0 };
            try
            {
                return (int)AssemblyBootstrap.GetHost().ExecuteWithResult(AssemblyBootstrap.GetResourceStream(), "&oj-SiS`b*", args);
            }
            finally
            {
                matchLength = (int)args[2];
            }
        }

        private string CleanFullTextBox(string? text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            text = Regex.Replace(text, StringDecryptor.GetString(217862673), string.Empty);
            text = Regex.Replace(text, StringDecryptor.GetString(217862663), string.Empty);
            return text.Trim();
        }

        private void ApplySelectedPersistentHighlight(int startCharIndex, int length)
        {
            object[] args = new object[3] { this, startCharIndex, length };
            AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "`8p+DiS`bC", args);
        }

        // 清除单一句子的高亮显示
        private void ClearSelectedSentenceHighlight()
        {
            try
            {
                if (_highlightRange != null)
                {
                    _highlightRange.ApplyPropertyValue(TextElement.BackgroundProperty, Brushes.Transparent);
                    _highlightRange = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // 停止事件处理
            StopRunning();
            
            // 释放各组件
            if (_sessionHost != null)
            {
                _sessionHost.RemoveErrorOccurred(new EventHandler<ErrorEventArgs>(SessionErrorHandler));
                _sessionHost.RemoveRecordingStopped(new EventHandler<CompletionEventArgs>(YuyinConverterCompletedHandler));
                _sessionHost.Dispose();
                _sessionHost = null;
            }
            
            _session?.Dispose();
            _session = null;
            
            _recognizer?.Dispose();
            _recognizer = null;

            if (_rtb != null)
            {
                _rtb.TextChanged -= RtbTextChanged;
                _rtb.RemoveHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(RtbScrollChanged));
            }
        }

        private void MediaEndedHandler()
        {
            // 滚动到顶部
            _rtb?.ScrollToVerticalOffset(0);
        }

        private void MediaFailedHandler()
        {
            StopRunning();
        }

        private static void StartRunner(ref AsyncRunner runner)
        {
            runner.Builder.Start(ref runner);
        }

        private sealed class EngineConfigurator
        {
            public TextScroller owner;
            public string encoderPath;
            public string decoderPath;
            public string joinerPath;
            public string tokensPath;

            internal void BuildEngineConfig()
            {
                EngineOptions options = new EngineOptions();
                options.ModelConfig.Transducer.Encoder = encoderPath;
                options.ModelConfig.Transducer.Decoder = decoderPath;
                options.ModelConfig.Transducer.Joiner = joinerPath;
                options.ModelConfig.Tokens = tokensPath;
                options.ModelConfig.NumThreads = 1;
                options.ModelConfig.Debug = 0;
                options.DecodingMethod = StringDecryptor.GetString(217943004);
                options.EnableEndpoint = 1;
                options.Rule1MinTrailingSilence = 2.4f;
                options.Rule2MinTrailingSilence = 1.2f;
                options.Rule3MinUtteranceLength = 20f;
                owner._recognizer = new OnlineRecognizer(options);
                owner._session = owner._recognizer.CreateStream();
            }
        }

        private struct BlockEntry
        {
            public int MatchIndex;
            public Block Block;
        }

        private sealed class ViewportOffsetReader
        {
            public TextScroller owner;
            public int result;

            internal void ReadOffsetOnUi()
            {
                try
                {
                    Point point = new Point(10.0, 115.0);
                    TextPointer? pointer = owner._rtb.GetPositionFromPoint(point, true);
                    if (pointer != null)
                    {
                        result = owner.GetTextIndexInRichTextBox(pointer);
                    }
                }
                catch
                {
                    result = 0;
                }
            }
        }

        [Serializable]
        private sealed class PatternHelpers
        {
            public static readonly PatternHelpers Instance = new PatternHelpers();
            public static Func<string, bool>? AlphaFileFilter;
            public static Func<string, bool>? BetaFileFilter;
            public static Func<string, bool>? GammaFileFilter;
            public static Func<char, string>? CharEscaperA;
            public static Func<char, string>? CharEscaperB;
            public static Func<char, string>? CharEscaperC;

            internal bool IsAlphaPrefixedFile(string path)
            {
                return Path.GetFileName(path).StartsWith(StringDecryptor.GetString(217868109));
            }

            internal bool IsBetaPrefixedFile(string path)
            {
                return Path.GetFileName(path).StartsWith(StringDecryptor.GetString(217868223));
            }

            internal bool IsGammaPrefixedFile(string path)
            {
                return Path.GetFileName(path).StartsWith(StringDecryptor.GetString(217868209));
            }

            internal string EscapeCharForPattern(char c)
            {
                return Regex.Escape(c.ToString());
            }

            internal string EscapeCharForSearch(char c)
            {
                return Regex.Escape(c.ToString());
            }

            internal string EscapeCharForRegex(char c)
            {
                return Regex.Escape(c.ToString());
            }
        }

        [StructLayout(LayoutKind.Auto)]
        private struct AsyncRunner : IAsyncStateMachine
        {
            public int State;
            public AsyncTaskMethodBuilder Builder;
            public TextScroller owner;
            private TaskAwaiter _awaiter;

            void IAsyncStateMachine.MoveNext()
            {
                object[] args = new object[1] { this };
                try
                {
                    AssemblyBootstrap.GetHost().Execute(AssemblyBootstrap.GetResourceStream(), "%cum9iS`b\"", args);
                }
                finally
                {
                    this = (AsyncRunner)args[0];
                }
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                Builder.SetStateMachine(stateMachine);
            }

            private static void AwaitOnCompleted(ref TaskAwaiter awaiter, ref AsyncRunner runner)
            {
                runner.Builder.AwaitUnsafeOnCompleted(ref awaiter, ref runner);
            }
        }

        private sealed class HighlightJob
        {
            public int length;
            public TextScroller owner;
            public int startOffset;
            public Action? clearAction;

            internal void HighlightMatch()
            {
                try
                {
                    length = Math.Min(Math.Max(length, 1), 15);
                    TextPointer? start = owner.GetTextPointerFromCharIndex(startOffset);
                    if (start == null)
                    {
                        return;
                    }

                    // 文本高亮前，先清除之前的高亮
                    owner.ClearSelectedSentenceHighlight();
                    TextPointer? end = owner.GetTextPointerFromCharIndex(startOffset + length);
                    if (end == null)
                    {
                        end = start;
                    }

                    owner._highlightRange = new TextRange(start, end);
                    owner._highlightRange.ApplyPropertyValue(TextElement.BackgroundProperty, new SolidColorBrush(Color.FromArgb(120, 255, 255, 0)));
                    double top = start.GetCharacterRect(LogicalDirection.Forward).Top - 115.0;

                    if (top > 5.0)
                    {
                        double targetOffset = owner._rtb.VerticalOffset + top;
                        // 确保不会滚动到负数位置
                        targetOffset = Math.Max(0.0, targetOffset);

                        // 性能节流 - 限制滚动更新频率
                        if ((DateTime.Now - owner._lastScrollTime).TotalMilliseconds < 100.0)
                        {
                            return;
                        }

                        // 启用滚动锁定
                        owner._isScrolling = true;

                        // 记录当前滚动目标
                        owner._scrollTargetOffset = targetOffset;
                        owner._scrollStartOffset = owner._rtb.VerticalOffset;

                        // 启动平滑滚动定时器
                        if (!owner._scrollTimer.IsEnabled)
                        {
                            owner._scrollTimer.Start();
                        }

                        owner._lastTargetOffset = targetOffset;
                        owner._lastScrollTime = DateTime.Now;

                        // 记录最终滚动目标
                        owner._scrollCurrentOffset = targetOffset;

                        Dispatcher dispatcher = owner._uiDispatcher;
                        Action? action = clearAction;
                        if (action == null)
                        {
                            action = new Action(ClearScrollingFlag);
                            clearAction = action;
                        }
                        dispatcher.BeginInvoke(action, DispatcherPriority.Background, Array.Empty<object>());
                    }
                }
                catch (Exception)
                {
                }
            }

            internal void ClearScrollingFlag()
            {
                owner._isScrolling = false;
            }
        }
    }
}
