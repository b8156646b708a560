/*
 * Two-state enum: MovingToNextPatrolPoint = 0 and WaitingForNextMove = 1.
 */
using System;
[Serializable]
public enum PatrolBehaviorState
{
	MovingToNextPatrolPoint,
	WaitingForNextMove
}
