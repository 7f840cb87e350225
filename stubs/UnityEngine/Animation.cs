// Stand-in for Unity's animation components: nothing moves; Animation records the clip played and
// keeps each clip's time, Animator keeps its parameters, the state played and its speed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public string name { get; internal set; }
		public float time { get; set; }
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing; // clip name of the last Play, "" for Play() with no name; null when stopped

		// A copy made by Instantiate gets its own states.
		internal override void ResetState()
		{
			base.ResetState();
			var own = new Dictionary<string, AnimationState>();
			foreach (var pair in states)
				own[pair.Key] = new AnimationState { name = pair.Key, time = pair.Value.time };
			states = own;
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
				{
					state = new AnimationState { name = name };
					states[name] = state;
				}
				return state;
			}
		}

		public bool Play()
		{
			if (playing == null)
				playing = "";
			return true;
		}

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void Stop()
		{
			playing = null;
		}

		// True from Play(name) until another clip is played or Stop (clips have no length here).
		public bool IsPlaying(string name)
		{
			return playing != null && playing == name;
		}
	}

	public struct AnimatorStateInfo
	{
		readonly string stateName;

		internal AnimatorStateInfo(string stateName)
		{
			this.stateName = stateName;
		}

		public bool IsName(string name)
		{
			return stateName != null && stateName == name;
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, int> ints = new Dictionary<string, int>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		string state;

		public float speed { get; set; } = 1f;

		// A copy made by Instantiate gets its own parameters.
		internal override void ResetState()
		{
			base.ResetState();
			bools = new Dictionary<string, bool>(bools);
			ints = new Dictionary<string, int>(ints);
			floats = new Dictionary<string, float>(floats);
			behaviours = new List<StateMachineBehaviour>(behaviours);
		}

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }

		// A trigger is kept as a bool parameter that stays set (no state machine consumes it).
		public void SetTrigger(string name) { bools[name] = true; }

		public void SetInteger(string name, int value) { ints[name] = value; }

		public int GetInteger(string name) { int v; ints.TryGetValue(name, out v); return v; }

		public void SetFloat(string name, float value) { floats[name] = value; }

		public void Play(string stateName) { state = stateName; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(state);
		}

		// There are no animator states here: a scene that carries a StateMachineBehaviour adds it
		// with AddStateBehaviour and says when its state ends with ExitState.
		public void AddStateBehaviour(StateMachineBehaviour behaviour)
		{
			behaviours.Add(behaviour);
		}

		public void ExitState()
		{
			foreach (StateMachineBehaviour b in behaviours.ToArray())
				b.OnStateExit(this, new AnimatorStateInfo(state), 0);
		}
	}

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}
}
