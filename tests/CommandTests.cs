/*
 * Checks the command types with xUnit. The asynchronous commands refuse to start while a run is
 * pending and raise CanExecuteChanged after every attempt, and errors from ICommand.Execute reach
 * the error handler. A proxy looks up its target on each call, and a decorator wraps a command
 * with pre and post actions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ThermoFisher.UXLibrary.Common;
using ThermoFisher.Xcalibur.Framework.UI.ViewModel;
using Xunit;

namespace Framework.UI.Tests
{
    public class CommandTests
    {
        [Fact]
        public async Task AsyncCommandRunsOnceAtATimeAndRequeriesAfterEachAttempt()
        {
            var gate = new TaskCompletionSource<bool>();
            var runs = 0;
            var command = new AsyncCommand(() => { runs++; return gate.Task; });
            var requeries = 0;
            command.CanExecuteChanged += (s, e) => requeries++;

            var first = command.ExecuteAsync();
            // The first run is still waiting on the gate, so this attempt is refused without
            // running and only raises CanExecuteChanged: runs stays 1 and requeries becomes 1.
            await command.ExecuteAsync();
            Assert.False(command.CanExecute());
            gate.SetResult(true);
            await first;

            Assert.Equal(1, runs);
            Assert.Equal(2, requeries);
            Assert.True(command.CanExecute());
        }

        [Fact]
        public async Task AsyncCommandOfTRunsWithItsParameterAndRefusesWhilePredicateIsFalse()
        {
            var received = new List<string>();
            var gate = new TaskCompletionSource<bool>();
            var command = new AsyncCommand<string>(p => { received.Add(p); return gate.Task; }, p => p != "no");
            var requeries = 0;
            command.CanExecuteChanged += (s, e) => requeries++;

            var first = command.ExecuteAsync("a");
            // This attempt is refused while "a" still runs. It, the end of "a" and the
            // predicate-rejected "no" each raise CanExecuteChanged once, giving 3, and only "a" is
            // received.
            await command.ExecuteAsync("b");
            gate.SetResult(true);
            await first;
            await command.ExecuteAsync("no");

            Assert.Equal(new[] { "a" }, received);
            Assert.Equal(3, requeries);
            // Through ICommand the object parameter is cast to string, so an int throws. A null
            // for AsyncCommand<int> becomes default 0, which passes when there is no predicate.
            Assert.Throws<InvalidCastException>(() => ((ICommand)command).CanExecute(5));
            Assert.True(((ICommand)new AsyncCommand<int>(p => Task.CompletedTask)).CanExecute(null));
        }

        [Fact]
        public void ExecuteThroughICommandHandsExceptionsToTheErrorHandler()
        {
            var errors = new List<Exception>();
            ICommand command = new AsyncCommand(() => throw new InvalidOperationException("plain"), null, errors.Add);
            ICommand typed = new AsyncCommand<int>(p => throw new InvalidOperationException("typed"), null, errors.Add);

            command.Execute(null);
            typed.Execute(1);

            // Nothing is awaited before this check, so it holds only if each already faulted task
            // reaches the error handler before Execute returns.
            Assert.Equal(new[] { "plain", "typed" }, errors.ConvertAll(e => e.Message));
        }

        [Fact]
        public void CommandProxyResolvesItsTargetOnEveryCall()
        {
            var log = new List<string>();
            ICommand target = new RelayCommand<object>(p => log.Add("first " + p));
            var proxy = new CommandProxy(() => target);

            proxy.Execute(1);
            target = new RelayCommand<object>(p => log.Add("second " + p));
            proxy.Execute(2);

            Assert.Equal(new[] { "first 1", "second 2" }, log);
        }

        [Fact]
        public void DecoratorCommandRunsPreCommandPostAndSkipsPostWhenCommandThrows()
        {
            var log = new List<string>();
            var fail = false;
            var inner = new RelayCommand<object>(p =>
            {
                if (fail) throw new InvalidOperationException();
                log.Add("command " + p);
            });
            var decorator = new DecoratorCommand(inner, p => log.Add("pre " + p), p => log.Add("post " + p));

            decorator.Execute(1);
            fail = true;
            Assert.Throws<InvalidOperationException>(() => decorator.Execute(2));

            // The second run throws inside the wrapped command before it logs, so only its pre
            // action appears and the post action is skipped.
            Assert.Equal(new[] { "pre 1", "command 1", "post 1", "pre 2" }, log);
        }
    }
}
