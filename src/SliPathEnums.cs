/*
 * SliPathType lists three path kinds and SliDirection three allowed travel directions.
 */
namespace SplineCreator
{
    public enum SliPathType { Cars, People, Train }
    public enum SliDirection { ForewardOnly, BackwardOnly, Both }
}
