/*
 * Drives view animations by named states. Add records an array of ViewTransition targets for each
 * state key, and Go looks the state up and applies each transition, either animated or by setting
 * the property directly. Each ViewTransition holds one view, the AnimationType to change and
 * either a number or a rectangle. Apply picks the Xamarin.Forms animation and Set does the
 * immediate assignment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Keeps, for each state, the transitions of its views, and plays them on Go.
    /// </summary>
    public class Storyboard
    {
        /// <summary>
        /// State keys compare by the object's Equals, so equal values such as boxed enum members
        /// name the same state.
        /// </summary>
        private readonly Dictionary<object, ViewTransition[]> _states = new Dictionary<object, ViewTransition[]>();

        public void Add(object state, ViewTransition[] transitions)
        {
            // Adding a state again replaces its transitions rather than appending to them.
            _states[state] = transitions;
        }

        /// <summary>
        /// Moves every view of the state to its target, animated or at once; an unknown state
        /// does nothing.
        /// </summary>
        public void Go(object state, bool animate = true)
        {
            if (!_states.TryGetValue(state, out var transitions))
                return;
            // The tasks from Apply are not awaited, so a state's transitions start together and Go
            // returns before they finish.
            foreach (var transition in transitions)
                transition.Apply(animate);
        }
    }

    /// <summary>
    /// The target of one view in a state: a value of the property that the AnimationType names,
    /// or the view's bounds for AnimationType.Layout.
    /// </summary>
    public class ViewTransition
    {
        private readonly View _view;
        private readonly AnimationType _type;
        /// <summary>
        /// Only the number constructor sets _value, and only the rectangle constructor sets
        /// _bounds; the other field keeps its default.
        /// </summary>
        private readonly double _value;
        private readonly Rectangle _bounds;
        private readonly uint _length;
        private readonly Easing _easing;

        public ViewTransition(View view, AnimationType type, double value, uint length = 250, Easing easing = null)
        {
            _view = view;
            _type = type;
            _value = value;
            _length = length;
            _easing = easing;
        }

        public ViewTransition(View view, AnimationType type, Rectangle bounds, uint length = 250, Easing easing = null)
        {
            _view = view;
            _type = type;
            _bounds = bounds;
            _length = length;
            _easing = easing;
        }

        public Task Apply(bool animate)
        {
            if (!animate)
            {
                Set();
                return Task.CompletedTask;
            }
            switch (_type)
            {
                case AnimationType.Scale:
                    return _view.ScaleTo(_value, _length, _easing);
                case AnimationType.Opacity:
                    return _view.FadeTo(_value, _length, _easing);
                case AnimationType.TranslationX:
                    // The X translation passes the view's current Y for the other axis, so a
                    // TranslationX state keeps whatever Y offset the view has at that moment.
                    return _view.TranslateTo(_value, _view.TranslationY, _length, _easing);
                case AnimationType.TranslationY:
                    return _view.TranslateTo(_view.TranslationX, _value, _length, _easing);
                case AnimationType.Rotation:
                    return _view.RotateTo(_value, _length, _easing);
                default:
                    // Any type not matched above, AnimationType.Layout among them, goes to
                    // _bounds.
                    return _view.LayoutTo(_bounds, _length, _easing);
            }
        }

        private void Set()
        {
            switch (_type)
            {
                case AnimationType.Scale:
                    _view.Scale = _value;
                    break;
                case AnimationType.Opacity:
                    _view.Opacity = _value;
                    break;
                case AnimationType.TranslationX:
                    _view.TranslationX = _value;
                    break;
                case AnimationType.TranslationY:
                    _view.TranslationY = _value;
                    break;
                case AnimationType.Rotation:
                    _view.Rotation = _value;
                    break;
                default:
                    // This is the same fallback as in Apply, so animated and immediate runs end at
                    // the same bounds.
                    _view.Layout(_bounds);
                    break;
            }
        }
    }
}
