/*
 * Shared enums and one interface for a platformer character: what fall damage and zero health do,
 * ladder-top and ledge-hang climbing stages, movement and stun styles, four directions, touch
 * buttons, and how enemies are killed.
 */
using UnityEngine;

public enum FallDamageAction
{
    STUN = 0,
    SEND_MESSAGE_DIE = 1,
    SEND_MESSAGE_HIT = 2,
    SIMPLE_HEALTH_DAMAGE = 3,
}

public interface IEnemy
{
    void Kill();
    void KillFromBelow(float force);
    /// <summary>
    /// Unlike the other kill methods, this one takes the hitting HitBox and the enemy's own
    /// Collider instead of a force.
    /// </summary>
    void KillFromAbove(HitBox other, Collider me);
}

public enum LadderTopState
{
    CLIMBING_UP = 0,
    FINISHED_UP = 1,
    CLIMBING_DOWN = 2,
    CLIMBING_DOWN_ACTION = 3,
    CLIMBING_DOWN_PAUSE = 4,
    FINISHED_DOWN = 5,
}

public enum LedgeHangingState
{
    TRANSITION = 0,
    HANG = 1,
    CLIMBING = 2,
    FINISHED = 3,
}

public enum MovementStyle
{
    PHYSICS_LIKE = 0,
    DIGITAL = 1,
    DIGITAL_WITH_SLIDE = 2,
}

public enum RC_Direction
{
    UP = 0,
    DOWN = 1,
    LEFT = 2,
    RIGHT = 3,
}

public enum StunType
{
    STOP_INPUT_ONLY = 0,
    STOP_INPUT_AND_X_MOVEMENT = 1,
    STOP_INPUT_AND_Y_MOVEMENT = 2,
    STOP_INPUT_AND_ALL_MOVEMENT = 3,
}

public enum TouchControllerButtonType
{
    LEFT = 0,
    RIGHT = 1,
    UP = 2,
    DOWN = 3,
    RUN = 4,
    JUMP = 5,
}

public enum ZeroHealthAction
{
    RELOAD_SCENE = 0,
    SEND_MESSAGE_DIED = 1,
    RESPAWN = 2,
}
