using System;
using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// An immutable tuple of job arguments that compares by value across all seven fields.
/// </summary>
internal sealed class JobArguments<T0, T1, T2, T3, T4, T5, T6>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 _DevicePath;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 _JobID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T2 _JobQueueID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T3 _JobInstall;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T4 _JobSilent;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T5 _JobCurrentUser;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T6 _JobExecutePath;

    [DebuggerHidden]
    public JobArguments(T0 devicePath, T1 jobID, T2 jobQueueID, T3 jobInstall, T4 jobSilent, T5 jobCurrentUser, T6 jobExecutePath)
    {
        this._DevicePath = devicePath;
        this._JobID = jobID;
        this._JobQueueID = jobQueueID;
        this._JobInstall = jobInstall;
        this._JobSilent = jobSilent;
        this._JobCurrentUser = jobCurrentUser;
        this._JobExecutePath = jobExecutePath;
    }

    public T0 DevicePath
    {
        get
        {
            return this._DevicePath;
        }
    }

    public T1 JobID
    {
        get
        {
            return this._JobID;
        }
    }

    public T2 JobQueueID
    {
        get
        {
            return this._JobQueueID;
        }
    }

    public T3 JobInstall
    {
        get
        {
            return this._JobInstall;
        }
    }

    public T4 JobSilent
    {
        get
        {
            return this._JobSilent;
        }
    }

    public T5 JobCurrentUser
    {
        get
        {
            return this._JobCurrentUser;
        }
    }

    public T6 JobExecutePath
    {
        get
        {
            return this._JobExecutePath;
        }
    }

    [DebuggerHidden]
    public override bool Equals(object obj)
    {
        var other = obj as JobArguments<T0, T1, T2, T3, T4, T5, T6>;
        // Each field uses its type's default comparer, so null fields are equal to each other and
        // do not throw.
        return other != null &&
               EqualityComparer<T0>.Default.Equals(this._DevicePath, other._DevicePath) &&
               EqualityComparer<T1>.Default.Equals(this._JobID, other._JobID) &&
               EqualityComparer<T2>.Default.Equals(this._JobQueueID, other._JobQueueID) &&
               EqualityComparer<T3>.Default.Equals(this._JobInstall, other._JobInstall) &&
               EqualityComparer<T4>.Default.Equals(this._JobSilent, other._JobSilent) &&
               EqualityComparer<T5>.Default.Equals(this._JobCurrentUser, other._JobCurrentUser) &&
               EqualityComparer<T6>.Default.Equals(this._JobExecutePath, other._JobExecutePath);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        // Multiply-and-add hash over the fields in order. The arithmetic wraps on int overflow,
        // and equal objects always get equal hashes.
        return ((((((703961553 + EqualityComparer<T0>.Default.GetHashCode(this._DevicePath)) * -1521134295 +
               EqualityComparer<T1>.Default.GetHashCode(this._JobID)) * -1521134295 +
               EqualityComparer<T2>.Default.GetHashCode(this._JobQueueID)) * -1521134295 +
               EqualityComparer<T3>.Default.GetHashCode(this._JobInstall)) * -1521134295 +
               EqualityComparer<T4>.Default.GetHashCode(this._JobSilent)) * -1521134295 +
               EqualityComparer<T5>.Default.GetHashCode(this._JobCurrentUser)) * -1521134295 +
               EqualityComparer<T6>.Default.GetHashCode(this._JobExecutePath);
    }

    [DebuggerHidden]
    public override string ToString()
    {
        // Doubled braces print literal braces, giving output such as "{ DevicePath = a, JobID = 1,
        // ... }".
        return String.Format(null, "{{ DevicePath = {0}, JobID = {1}, JobQueueID = {2}, JobInstall = {3}, JobSilent = {4}, JobCurrentUser = {5}, JobExecutePath = {6} }}", this._DevicePath, this._JobID, this._JobQueueID, this._JobInstall, this._JobSilent, this._JobCurrentUser, this._JobExecutePath);
    }
}
