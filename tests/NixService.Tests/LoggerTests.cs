using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using LoggerdotNET;
using Xunit;

namespace NixService.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void ConsumerBlockedInDequeueGetsItemsInOrder()
        {
            var queue = new BlockingQueue<int>(4);
            var received = new List<int>();
            var consumer = new Thread(() =>
            {
                received.Add(queue.Dequeue());
                received.Add(queue.Dequeue());
            });
            consumer.Start();

            Thread.Sleep(100);
            Assert.True(consumer.IsAlive);
            queue.Enqueue(1);
            queue.Enqueue(2);

            Assert.True(consumer.Join(5000));
            Assert.Equal(new[] { 1, 2 }, received);
        }

        [Fact]
        public void LoggedExceptionReachesLogFile()
        {
            string marker = Guid.NewGuid().ToString();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt");

            Logger.LogException(new InvalidOperationException(marker));

            Assert.True(SpinWait.SpinUntil(() => File.Exists(path) && ReadShared(path).Contains(marker), 5000));
        }

        internal static string ReadShared(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
