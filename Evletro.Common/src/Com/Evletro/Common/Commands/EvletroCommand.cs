/*
 * Carries one action and a parameter map keyed by enum from sender to listener. Setting a
 * parameter again overwrites its earlier value. GetParameter returns null for a missing key, so
 * only HasParameter tells a missing parameter apart from a stored null.
 */
using System.Collections.Generic;

namespace Com.Evletro.Common.Commands
{
    public enum EvletroCommandAction
    {
        UPDATE,
        REFRESH,
        SHOW_SNACKBAR,
        SHOW_ALERTDIALOG,
        SHOW_VALIDATION_ERROR,
        UPDATE_AFAS_RESULTCODE
    }

    public enum EvletroCommandParameter
    {
        MESSAGE,
        DURATION,
        DIALOGPARAMETERS
    }

    /// <summary>
    /// A message from a view model or controller to its listener: an action and its parameters.
    /// </summary>
    public class EvletroCommand
    {
        /// <summary>
        /// Each command owns its own map, so parameters are never shared between commands.
        /// </summary>
        private readonly Dictionary<EvletroCommandParameter, object> _parameters = new Dictionary<EvletroCommandParameter, object>();

        public EvletroCommandAction CommandAction { get; }

        public EvletroCommand(EvletroCommandAction commandAction)
        {
            CommandAction = commandAction;
        }

        /// <summary>
        /// The indexer assignment replaces an existing entry instead of throwing on a duplicate
        /// key.
        /// </summary>
        public void SetParameter(EvletroCommandParameter parameter, object value) => _parameters[parameter] = value;

        public object GetParameter(EvletroCommandParameter parameter) =>
            _parameters.TryGetValue(parameter, out var value) ? value : null;

        public bool HasParameter(EvletroCommandParameter parameter) => _parameters.ContainsKey(parameter);
    }
}
