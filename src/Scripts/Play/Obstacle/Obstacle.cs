/*
 * Base for trigger-driven obstacles, holding a category and empty 2D trigger hooks that subclasses
 * override.
 */
using UnityEngine;

namespace RunawayDuffy {
  public abstract class Obstacle : MonoBehaviour {    
    public ObstacleCategory Type { get; set; }    
    protected virtual void OnTriggerEnter2D(Collider2D other) { }    
    protected virtual void OnTriggerExit2D(Collider2D other) { }
  }
}
