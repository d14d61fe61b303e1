namespace Entities.Constants
{
    /// <summary>
    /// What a note display lists: the notes of one thread (Default), or every thread of an entity.
    /// </summary>
    public enum NoteLevel
    {
        Default,
        Entity
    }
}
