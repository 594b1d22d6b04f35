/*
 * Exercises the common helpers: DateInterval lengths and equality, relative date ranges turned
 * into absolute ones, and the cloning, equality and DataContract round trip of those ranges. It
 * also covers the DependsOnProperty chain lookup, a timer and an observable task that report
 * through a given SynchronizationContext, collection and string extensions, encryption and
 * Base64Url round trips, property paths from expressions, cancellable waiting and the messages the
 * error exceptions build. Tests that need a context create a TestSynchronizationContext and call
 * PumpUntil until the expected callbacks have arrived.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Galtania.Framework.Common;
using Galtania.Framework.Common.Date;
using Galtania.Framework.Common.Tasks;
using Galtania.Framework.Filiale.Common;
using Xunit;

namespace MiniWebShop.Tests
{
    public class CommonTests
    {
        [Fact]
        public void DateIntervalGivesFixedLengthsOnly()
        {
            // Fixed lengths come out as ticks: 15 minutes, or 14 days for two weeks. A month,
            // whose length varies, has null Ticks.
            Assert.Equal(TimeSpan.FromMinutes(15).Ticks, DateInterval.QUARTERHOUR.Ticks);
            Assert.Equal(TimeSpan.FromDays(14).Ticks, new DateInterval(DatePart.Woche, 2).Ticks);
            Assert.Null(DateInterval.MONTH.Ticks);
            // Equality compares the part and the count, not the span: six months equal HALFYEAR,
            // but two quarters do not.
            Assert.Equal(new DateInterval(DatePart.Monat, 6), DateInterval.HALFYEAR);
            Assert.NotEqual(new DateInterval(DatePart.Quarter, 2), DateInterval.HALFYEAR);
            Assert.True(DateInterval.DAY != null && DateInterval.DAY == new DateInterval(DatePart.Tag));
        }

        [Fact]
        public void DateRangesConvertToAbsoluteRanges()
        {
            var today = DateTime.Today;
            var monthStart = new DateTime(today.Year, today.Month, 1);
            // Weeks are expected to start on Monday. DayOfWeek counts Sunday as 0, so (d + 6) % 7
            // is the number of days since Monday; for a Wednesday, (3 + 6) % 7 = 2 days back.
            var weekStart = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));

            // Each absolute range is expected to run from the start of the period to the start of
            // the next one, for example from the first of this month to the first of the next.
            var current = new CurrentDateRange(DateInterval.MONTH).ToAbsoluteDateRange();
            var previous = new PreviousDateRange(DateInterval.WEEK).ToAbsoluteDateRange();
            var quarter = new CurrentDateRange(DateInterval.QUARTER).ToAbsoluteDateRange();
            // The named range converts to the dates of the previous-year range it wraps.
            var named = new NamedDateRange("Letztes Jahr", new PreviousDateRange(DateInterval.YEAR)).ToAbsoluteDateRange();

            Assert.Equal(new AbsoluteDateRange(monthStart, monthStart.AddMonths(1)), current);
            Assert.Equal(new AbsoluteDateRange(weekStart.AddDays(-7), weekStart), previous);
            // A quarter must start in January, April, July or October, the months for which month
            // minus 1 is divisible by 3.
            Assert.Equal(0, (quarter.StartDate.Month - 1) % 3);
            Assert.Equal(quarter.StartDate.AddMonths(3), quarter.EndDate);
            Assert.Equal(new AbsoluteDateRange(new DateTime(today.Year - 1, 1, 1), new DateTime(today.Year, 1, 1)), named);
        }

        [Fact]
        public void DateRangesCloneCompareAndSerialize()
        {
            // One range of each kind, so the round trip through the base type DateRange covers all
            // four concrete types.
            DateRange[] ranges =
            {
                new AbsoluteDateRange(new DateTime(2024, 1, 1), new DateTime(2024, 2, 1)),
                new CurrentDateRange(DateInterval.DAY),
                new PreviousDateRange(DateInterval.DAY),
                new NamedDateRange("Heute", new CurrentDateRange(DateInterval.DAY)),
            };
            var serializer = new DataContractSerializer(typeof(DateRange[]));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, ranges);
            stream.Position = 0;
            var read = (DateRange[])serializer.ReadObject(stream);

            // Ranges compare by value: the deserialized and cloned ranges must equal the
            // originals. The current and previous day differ although they share the interval, and
            // the named range's hash is the same after the round trip.
            Assert.Equal(ranges, read);
            Assert.Equal(ranges, ranges.Select(r => r.Clone()));
            Assert.NotEqual<DateRange>(ranges[1], ranges[2]);
            Assert.Equal(ranges[3].GetHashCode(), read[3].GetHashCode());
        }

        /// <summary>
        /// Total depends on Tax and on Discount, and Tax depends on Net, so Total reaches Net only
        /// through Tax.
        /// </summary>
        private class Invoice
        {
            public decimal Net { get; set; }
            [DependsOnProperty(nameof(Net))] public decimal Tax { get; set; }
            [DependsOnProperty(nameof(Tax))][DependsOnProperty("Discount")] public decimal Total { get; set; }
            public decimal Discount { get; set; }
        }

        [Fact]
        public void DependsOnPropertyFollowsChains()
        {
            // The lookup follows the chain down to properties that depend on nothing. For Total
            // this gives Discount and Net, while Tax drops out; the result is sorted so the test
            // does not rest on its order. A property with no dependency gives itself, and an
            // unknown name throws by the time the result is listed.
            Assert.Equal(new[] { "Discount", "Net" }, DependsOnPropertyAttribute.GetEffectiveProperties(typeof(Invoice), "Total").OrderBy(p => p));
            Assert.Equal(new[] { "Net" }, DependsOnPropertyAttribute.GetEffectiveProperties(typeof(Invoice), "Net"));
            Assert.Throws<ArgumentOutOfRangeException>(() => DependsOnPropertyAttribute.GetEffectiveProperties(typeof(Invoice), "Missing").ToList());
        }

        [Fact]
        public void TimerTicksOnItsSynchronizationContext()
        {
            var context = new TestSynchronizationContext();
            var ticks = 0;
            using var timer = new SynchronizationContextTimer { SynchronizationContext = context, Interval = TimeSpan.FromMilliseconds(5) };
            // Only ticks raised while the test context is current are counted, so reaching two
            // shows that Tick is posted to the timer's context.
            timer.Tick += (s, e) => { if (SynchronizationContext.Current == context) ticks++; };

            timer.Start();
            // Two ticks at 5 ms each need the timer to fire again after the first tick. After
            // Stop, IsEnabled is false, and a negative interval is rejected.
            context.PumpUntil(() => ticks >= 2);
            timer.Stop();

            Assert.False(timer.IsEnabled);
            Assert.Throws<ArgumentOutOfRangeException>(() => timer.Interval = TimeSpan.FromMilliseconds(-1));
        }

        [Fact]
        public void ObservableTaskReportsOutcomeOnContext()
        {
            var context = new TestSynchronizationContext();
            // Two tasks are finished by hand, one with an exception and one with a result, and
            // both are observed through the same context.
            var failing = new TaskCompletionSource<int>();
            var succeeding = new TaskCompletionSource<int>();
            var failed = new ObservableTask<int>(failing.Task, context);
            var succeeded = new ObservableTask<int>(succeeding.Task, context);
            var changes = new List<string>();
            failed.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            succeeded.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            failing.SetException(new InvalidOperationException("kaputt"));
            succeeding.SetResult(42);
            context.PumpUntil(() => changes.Count == 7);

            // Seven notifications in all. The faulted task gives IsCompleted, IsFaulted, Exception
            // and ErrorMessage, and the successful one gives IsCompleted, IsCompletedSuccessfully
            // and Result, with the faulted group first because its task was completed first.
            Assert.Equal(new[] { "IsCompleted", "IsFaulted", "Exception", "ErrorMessage", "IsCompleted", "IsCompletedSuccessfully", "Result" }, changes);
            Assert.Equal("kaputt", failed.ErrorMessage);
            // A faulted task leaves Result at the default 0 and exposes the exception's message as
            // ErrorMessage.
            Assert.Equal(0, failed.Result);
            Assert.Equal(42, succeeded.Result);
        }

        [Fact]
        public void CollectionHelpersWork()
        {
            var list = new List<int> { 1, 2, 3 };
            // AddRange returns the number added, 2. RemoveWhere drops 2 and 4 and returns 2,
            // leaving 1, 3, 5, which Chunk by two splits into [1, 3] and [5].
            Assert.Equal(2, ((ICollection<int>)list).AddRange(new[] { 4, 5 }));
            Assert.Equal(2, list.RemoveWhere(i => i % 2 == 0));
            Assert.Equal(new[] { new[] { 1, 3 }, new[] { 5 } }, CommonIEnumerableExtensions.Chunk(list, 2));
            // DistinctBy keeps the first item for each key: a and c both have length 1, so c drops
            // out.
            Assert.Equal(new[] { "a", "bb" }, CommonIEnumerableExtensions.DistinctBy(new[] { "a", "bb", "c" }, s => s.Length));
            // FirstIndex finds 3 at index 1 of 1, 3, 5, and CountDistinct of 1, 1, 2 is 2.
            // LonelyOrDefault gives the only element, or default 0 when there are two, and
            // LastIndex gives -1 when nothing matches.
            Assert.Equal(1, list.FirstIndex(i => i > 1));
            Assert.Equal(2, new[] { 1, 1, 2 }.CountDistinct());
            Assert.Equal(0, new[] { 1, 2 }.LonelyOrDefault());
            Assert.Equal(7, new[] { 7 }.LonelyOrDefault());
            Assert.Equal(-1, list.LastIndex(i => i > 9));
            // InsertRange puts 8 and 9 before the element at index 1, and GetElementAtOrDefault
            // past the end gives 0.
            list.InsertRange(1, new[] { 8, 9 });
            Assert.Equal(new[] { 1, 8, 9, 3, 5 }, list);
            Assert.Equal(0, list.GetElementAtOrDefault(10));

            // On a duplicate key the first dictionary's value wins: b stays 2, and c is added.
            var union = new Dictionary<string, int> { ["a"] = 1, ["b"] = 2 }.Union(new Dictionary<string, int> { ["b"] = 3, ["c"] = 4 });
            Assert.Equal(new Dictionary<string, int> { ["a"] = 1, ["b"] = 2, ["c"] = 4 }, union);
        }

        [Fact]
        public void AlignToReordersInPlace()
        {
            var items = new ObservableCollection<string> { "c", "x", "a", "b" };

            // The collection itself is changed: x is removed, a and b are moved ahead of c, and d
            // is added.
            items.AlignTo(new[] { "a", "b", "c", "d" });

            Assert.Equal(new[] { "a", "b", "c", "d" }, items);

            var twice = new ObservableCollection<string> { "a" };
            // A value that appears twice in the target is added until it appears twice.
            twice.AlignTo(new[] { "a", "a" });
            Assert.Equal(new[] { "a", "a" }, twice);
        }

        [Theory]
        [InlineData("42", 42, 42L)]
        [InlineData("x", null, null)]
        public void StringToNumber(string text, int? expectedInt, long? expectedLong)
        {
            // Text that is not a number gives null from ToInt and ToLong, or the given fallback -1
            // from ToInt(-1).
            Assert.Equal(expectedInt, text.ToInt());
            Assert.Equal(expectedInt ?? -1, text.ToInt(-1));
            Assert.Equal(expectedLong, text.ToLong());
        }

        private enum Farbe { Rot, Gruen }

        [Fact]
        public void StringConversions()
        {
            // The date must match the given format exactly, and a different layout gives null.
            Assert.Equal(new DateTime(2024, 3, 1), "01.03.2024".ToDateTime("dd.MM.yyyy"));
            Assert.Null("2024-03-01".ToDateTime("dd.MM.yyyy"));
            // Enum names are matched without regard to case, 1.5 with a dot reads as 1.5m, and
            // text that cannot be converted gives the default 7.
            Assert.Equal(Farbe.Gruen, "gruen".ConvertOrDefault(Farbe.Rot));
            Assert.Equal(1.5m, "1.5".ConvertOrDefault(0m));
            Assert.Equal(7, "sieben".ConvertOrDefault(7));
            // With the flag, the 10 characters are 7 of the text plus three dots; without it,
            // Hallo Welt is cut to its first 5 characters.
            Assert.Equal("Hallo W...", "Hallo Welt!".Truncate(10, true));
            Assert.Equal("Hallo", "Hallo Welt".Truncate(5));
            // FirstLine stops at the line break, NullIf gives null when the text equals the
            // argument, and runs of white space shrink to one space with the ends trimmed.
            Assert.Equal("erste", "erste\r\nzweite".FirstLine());
            Assert.Null("-".NullIf("-"));
            Assert.Equal("a b", "  a   b ".CollapseMultipleWhiteSpaceCharacters());
        }

        [Fact]
        public void EncryptDecryptRoundTrip()
        {
            var text = "Ein längerer Text mit Umlauten (äöüß) und genug Zeichen, damit er über mehrere AES-Blöcke geht: 0123456789";
            var first = text.Encrypt("geheim");
            var second = text.Encrypt("geheim");

            // Two encryptions of the same text with the same password must differ, yet both must
            // decrypt back to it. An empty password throws.
            Assert.NotEqual(first, second);
            Assert.Equal(text, first.Decrypt("geheim"));
            Assert.Equal(text, second.Decrypt("geheim"));
            Assert.Throws<ArgumentException>(() => text.Encrypt(""));
        }

        [Fact]
        public void Base64UrlRoundTrip()
        {
            // In plain Base64 these bytes are +/8=. The URL form uses - and _ in place of + and /,
            // and the expected result with true has no = padding.
            Assert.Equal("-_8", new byte[] { 0xFB, 0xFF }.ToBase64UrlEncoding(true));
            Assert.Equal(new byte[] { 0xFB, 0xFF }, "-_8".FromBase64UrlEncoding());
            // The string overload must round-trip UTF-8 text including ä and the characters ?, >
            // and ~.
            Assert.Equal("ä?>~", "ä?>~".ToBase64UrlEncoding().FromBase64UrlEncoding(System.Text.Encoding.UTF8));
        }

        [Fact]
        public async Task ExpressionsAndTasks()
        {
            Expression<Func<string>> member = () => DateTime.Now.ToString();
            // GetPropertyPath joins the members of the lambda body. A captured new Invoice().Total
            // gives Total, i.Net.Scale gives Net.Scale, and the boxing conversion in i => i.Net is
            // passed over. The method call in member throws.
            Assert.Equal("Total", ((Expression<Func<decimal>>)(() => new Invoice().Total)).GetPropertyPath());
            Assert.Equal("Net.Scale", ((Expression<Func<Invoice, byte>>)(i => i.Net.Scale)).GetPropertyPath());
            Assert.Equal("Net", ((Expression<Func<Invoice, object>>)(i => i.Net)).GetPropertyPath());
            Assert.Throws<ArgumentOutOfRangeException>(() => member.GetPropertyPath());

            using var cts = new CancellationTokenSource();
            // A task that never completes, wrapped for cancellation, must fail once the token is
            // cancelled. A task that is already complete still returns 3 even though the token is
            // cancelled.
            var pending = new TaskCompletionSource<int>().Task.WithCancellationAsync(cts.Token);
            cts.Cancel();
            await Assert.ThrowsAsync<OperationCanceledException>(() => pending);
            Assert.Equal(3, await Task.FromResult(3).WithCancellationAsync(cts.Token));
        }

        [Fact]
        public void ErrorExceptionsBuildTheirMessages()
        {
            var error = new C_ErrorException((C_Error)7, "Datei fehlt");
            var prefixed = PrefixedException.CreatePrefixedException("Laden", new IOException("Datei fehlt"));

            // ToString puts the message after a colon. When the second argument is an exception,
            // Message holds only the code part.
            Assert.Equal("C_Error 7(7): Datei fehlt", error.ToString());
            Assert.Equal((C_Error)7, error.ErrorCode);
            Assert.Equal("C_Error 7(7)", new C_ErrorException((C_Error)7, new IOException()).Message);
            Assert.Equal("Laden: Datei fehlt", prefixed.Message);
            Assert.Equal("Laden", prefixed.PrefixMessage);
            // A null prefix leaves the inner message unchanged, and a null inner exception gives
            // (keine Angaben).
            Assert.Equal("Datei fehlt", PrefixedException.CreatePrefixedException(null, new IOException("Datei fehlt")).Message);
            Assert.Equal("(keine Angaben)", PrefixedException.CreatePrefixedException("Laden", null).Message);
        }
    }
}
